using LORVINOR.Utilities;

namespace LORVINOR.Core.Salesforce
{
    /// <summary>
    /// The marketing SDK's configuration (from the app's settings) and the keys of its inbox messages.
    /// </summary>
    public static class SalesforceConst
    {
        public const string INBOX_ITEM_ID_KEY = "id";
        public const string INBOX_ITEM_TOKEN_KEY = "token";

        public static string MCAccessToken => PFConfigurationManager.GetAppSetting("MarketingCloudAccessToken");

        public static string PFInboxAppId => PFConfigurationManager.GetAppSetting("MarketingCloudAppId");

        public static string MCServerUrl => PFConfigurationManager.GetAppSetting("MarketingCloudServerUrl");
    }
}
