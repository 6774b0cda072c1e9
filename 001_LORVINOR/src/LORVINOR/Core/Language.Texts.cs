/*
 * Looks up localized texts by a resource key built from the nested class name and the calling
 * property's name, so no property needs a key of its own. Adding a text means adding a property
 * whose name matches a resource entry.
 */
using System.Runtime.CompilerServices;
using BradeNor.Resources;

namespace LORVINOR.Core
{
    /// <summary>
    /// The texts of the language, by screen, from the app's string resources (Language_SCREEN_NAME).
    /// </summary>
    public partial class Language
    {
        public static class CommonWords
        {
            /// <summary>
            /// nameof(CommonWords) supplies the screen part of the key. A property moved to another
            /// class must change this argument too, or it reads the other screen's key.
            /// </summary>
            public static string ConnectionIssue => Text(nameof(CommonWords));
            public static string PleaseReenterBillingInformationCreditCard => Text(nameof(CommonWords));
            public static string PleaseReenterBillingInformationBank => Text(nameof(CommonWords));
            public static string ErrorCode => Text(nameof(CommonWords));
            public static string WeNeedMoreInformation => Text(nameof(CommonWords));
            public static string BillingIssueTitle => Text(nameof(CommonWords));
            public static string UpdateBilling => Text(nameof(CommonWords));
        }

        public static class Menu
        {
            public static string PaymentErrorTitle => Text(nameof(Menu));
            public static string CloseButton1 => Text(nameof(Menu));
            public static string WarningTitle => Text(nameof(Menu));
            public static string ButtonOKText => Text(nameof(Menu));
            public static string ButtonCancelText => Text(nameof(Menu));
        }

        public static class MenuPaymentMethods
        {
            public static string ChangePrimaryPaymentMessage => Text(nameof(MenuPaymentMethods));
        }

        public static class MenuContactPreferences
        {
            public static string DiscardText => Text(nameof(MenuContactPreferences));
            public static string KeepEditingText => Text(nameof(MenuContactPreferences));
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so Menu.WarningTitle asks for
        /// Language_Menu_WarningTitle. If that key is absent from the resources, GetString returns
        /// null.
        /// </summary>
        static string Text(string screen, [CallerMemberName] string name = null) =>
            Strings.ResourceManager.GetString($"Language_{screen}_{name}");
    }
}
