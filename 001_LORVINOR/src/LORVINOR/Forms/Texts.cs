/*
 * Exposes the keytag greetings, the keytag analytics page name and the refer-a-friend title, each
 * forwarding to the string resource of the same name on every read.
 */
using BradeNor.Resources;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The pages' texts, in the member's language.
    /// </summary>
    public static partial class Texts
    {
        public static string DXKeytag_Guest_textGreeting => Strings.DXKeytag_Guest_textGreeting;

        public static string DXKeytag_User_textGreeting => Strings.DXKeytag_User_textGreeting;

        public static string KeytagAnalyticsPageName => Strings.KeytagAnalyticsPageName;

        public static string ReferAFriendTitle => Strings.ReferAFriendTitle;
    }
}
