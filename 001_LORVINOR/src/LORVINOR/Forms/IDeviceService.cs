using Microsoft.Maui.ApplicationModel.Communication;

namespace LORVINOR.Forms
{
    /// <summary>
    /// What the device offers the app: calling, messaging.
    /// </summary>
    public partial interface IDeviceService
    {
        IPhoneDialer PhoneDialer { get; }

        SMSFeature SMSFeature { get; }

        /// <summary>
        /// Opens the place in the maps.
        /// </summary>
        Task LaunchUri(double latitude, double longitude);

        /// <summary>
        /// Has the system open the address (a web address when it names no scheme); false when it can't.
        /// </summary>
        Task<bool> LaunchUri(string url);

        Task<bool> CanLaunchDeviceApp(PreBuiltApps preBuiltApp);

        Task<bool> CanLaunchApp(string url);

        /// <summary>
        /// Whether the system can open the address.
        /// </summary>
        Task<bool> CanLaunchDeviceApp(string url);
    }

    /// <summary>
    /// The apps of the device that the app opens.
    /// </summary>
    public enum PreBuiltApps
    {
        AppleWallet
    }

    public enum SMSFeature
    {
        Available,
        NotAvailable
    }
}
