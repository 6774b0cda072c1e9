namespace LORVINOR.Core.Constants
{
    /// <summary>
    /// Keys of the values the app keeps in the device's user defaults.
    /// </summary>
    public static class UserDefaultKeys
    {
        public const string ApiSha256 = "ApiSha256";
        public const string ResetBadgeNumber = "ResetBadgeNumber";
        public const string EnableAnalyticsDebugView = "EnableAnalyticsDebugView";
    }
}
