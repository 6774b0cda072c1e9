using System.Globalization;
using BradeNor;

namespace LORVINOR.Forms
{
    public partial class DeviceService
    {
        public CultureInfo DefaultCulture => CultureInfo.CurrentUICulture;

        /// <summary>
        /// Asks in the app's dialog; a message for India reads the same, its link shows as text.
        /// </summary>
        public Task<bool> ShowAlertPopup(string title, string message, bool isLinkForIndia, string acceptText, string cancelText) =>
            DependencyContainer.Resolve<IDialogService>().ShowConfirmAsync(title, message, acceptText, cancelText);

        public Task OpenLinkInDefaultBrowser(string url) => Browser.Default.OpenAsync(url, BrowserLaunchMode.External);

        public Task OpenUrl(string url) => ((IDeviceService)this).LaunchUri(url);

        public PermissionStatus CheckDevicePermission<TPermission>() where TPermission : Permissions.BasePermission, new() =>
            Permissions.CheckStatusAsync<TPermission>().GetAwaiter().GetResult();

        /// <summary>
        /// The device service holds nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
