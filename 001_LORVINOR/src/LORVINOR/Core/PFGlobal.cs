namespace LORVINOR.Core
{
    /// <summary>
    /// App-wide state: whether the device is online and the app's runtime settings.
    /// </summary>
    public static class PFGlobal
    {
        public static bool IsConnected => Connectivity.Current.NetworkAccess == NetworkAccess.Internet;

        public static PFGlobalSettings Settings { get; } = new();
    }

    public class PFGlobalSettings
    {
        /// <summary>
        /// Off while the offline popup covers the app.
        /// </summary>
        public bool ArePopupsEnabled { get; set; } = true;
    }
}
