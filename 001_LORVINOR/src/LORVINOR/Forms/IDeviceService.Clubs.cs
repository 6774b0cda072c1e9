using System.Globalization;

namespace LORVINOR.Forms
{
    public partial interface IDeviceService : IDisposable
    {
        /// <summary>
        /// The language and region the device is set to.
        /// </summary>
        CultureInfo DefaultCulture { get; }

        /// <summary>
        /// Asks with the title and message; true when the member accepts.
        /// </summary>
        Task<bool> ShowAlertPopup(string title, string message, bool isLinkForIndia, string acceptText, string cancelText);

        /// <summary>
        /// Opens the address in the device's own browser, outside the app.
        /// </summary>
        Task OpenLinkInDefaultBrowser(string url);

        /// <summary>
        /// Has the system open the address, as LaunchUri does.
        /// </summary>
        Task OpenUrl(string url);

        /// <summary>
        /// Whether the member has granted the app the permission.
        /// </summary>
        PermissionStatus CheckDevicePermission<TPermission>() where TPermission : Permissions.BasePermission, new();
    }
}
