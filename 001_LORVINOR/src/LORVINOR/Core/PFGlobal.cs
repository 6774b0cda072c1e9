namespace LORVINOR.Core
{
    /// <summary>
    /// App-wide state: whether the device is online and the app's runtime settings.
    /// </summary>
    public static class PFGlobal
    {
        public static bool IsConnected => Connectivity.Current.NetworkAccess == NetworkAccess.Internet;

        public static PFGlobalSettings Settings { get; } = new();

        /// <summary>
        /// The sites of the member's clubs, once their club was read.
        /// </summary>
        public static List<Site> CurrentSites { get; set; }
    }

    public class PFGlobalSettings
    {
        /// <summary>
        /// Off while the offline popup covers the app.
        /// </summary>
        public bool ArePopupsEnabled { get; set; } = true;
    }
}
