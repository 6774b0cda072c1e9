using Microsoft.Maui.Storage;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's own settings, kept in the device's preferences.
    /// </summary>
    public static class PFSettings
    {
        const string NotificationDialogRequiredKey = "pf_notification_dialog_required";
        const string CountryCodeKey = "pf_country_code";

        /// <summary>
        /// Whether the notifications dialog is still to be shown after sign-in.
        /// </summary>
        public static bool IsNotificationDialogRequired
        {
            get => Preferences.Get(NotificationDialogRequiredKey, true);
            set => Preferences.Set(NotificationDialogRequiredKey, value);
        }

        public static string CountryCode => Preferences.Get(CountryCodeKey, string.Empty);

        public static void SetCountryCode(string countryCode) => Preferences.Set(CountryCodeKey, countryCode);

        /// <summary>
        /// What tells the app that the member's region changed; null until one is set.
        /// </summary>
        public static ChangeLocationProvider ChangeLocationProvider { get; set; }

        /// <summary>
        /// Whether the app runs against a test environment rather than production.
        /// </summary>
        public static bool IsUatEnvironment => BradeNor.DependencyContainer.Resolve<IAppConfiguration>().Environment != AppSettings.EnvironmentProduction;

        /// <summary>
        /// The signed-in member's tokens.
        /// </summary>
        public static TokenManager TokenManager { get; } = new();

        /// <summary>
        /// The web address of the freestyle workout builder: the MobileFreestyleUrl setting.
        /// </summary>
        public static string MOBILE_FREESTYLE_SEGMENT => LORVINOR.Utilities.PFConfigurationManager.GetAppSetting("MobileFreestyleUrl");
    }

    /// <summary>
    /// The signed-in member's tokens, as the app keeps them.
    /// </summary>
    public class TokenManager
    {
        public string AccessToken => CredsManager.LoadAccessToken();
    }
}
