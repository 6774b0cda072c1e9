using LORVINOR.Utilities;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The addresses of the member backend's web pages and files, under its ApiServerBaseUri setting.
    /// </summary>
    public static partial class ServerURLS
    {
        static string Base => PFConfigurationManager.GetAppSetting("ApiServerBaseUri");

        public static string CDN3_SERVER_BASE_URL => Base + "cdn/";

        public static string JoinUrl => Base + "join";

        public static string ReferFriendsWebviewUrl => Base + "refer-a-friend";

        public static class DayPass
        {
            public static string DayPassValidationUrl => Base + "day-pass/validate";

            public static string GuestWaiverUrl => Base + "day-pass/guest-waiver";
        }
    }
}
