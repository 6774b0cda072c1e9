/*
 * Reads the app's settings from IConfiguration, with each property evaluated anew on every access.
 * SaveSetting changes a value in the live configuration and also stores it in Preferences as a
 * JSON dictionary, which SavedSettings reads back.
 */
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's configuration, read from its settings.
    /// </summary>
    public partial class AppConfiguration(IConfiguration configuration) : IAppConfiguration
    {
        /// <summary>
        /// True when the setting is absent.
        /// </summary>
        public bool IsGetStartedEnabled => configuration.GetValue("IsGetStartedEnabled", true);

        public string Environment => configuration[nameof(Environment)];

        public IEnumerable<string> LocationIndependentHeroUrls =>
            configuration.GetSection(nameof(LocationIndependentHeroUrls)).Get<string[]>() ?? [];

        /// <summary>
        /// Booleans read this way are false when absent.
        /// </summary>
        public bool VirtualTourEnabled => configuration.GetValue<bool>(nameof(VirtualTourEnabled));

        public string ShareAppUrl => configuration[nameof(ShareAppUrl)];

        public string DXLoginEnabledUI => configuration[nameof(DXLoginEnabledUI)];

        public bool ShouldTrackSalesforceMarketingCloud => configuration.GetValue<bool>(nameof(ShouldTrackSalesforceMarketingCloud));

        public bool EnableRedesignedJoinFlow => configuration.GetValue<bool>(nameof(EnableRedesignedJoinFlow));

        /// <summary>
        /// Empty rather than null when absent.
        /// </summary>
        public string ReferralProgramGroup => configuration[nameof(ReferralProgramGroup)] ?? string.Empty;

        public bool FormatLocalizationDataFromWeightService => configuration.GetValue(nameof(FormatLocalizationDataFromWeightService), true);

        public string JoinFlowEndPoint => configuration[nameof(JoinFlowEndPoint)];

        public string GetApiBase() => configuration["ApiServerBaseUri"];

        /// <summary>
        /// A new instance is bound on every read, and an empty one is returned when the section is
        /// missing.
        /// </summary>
        public LORVINOR.Forms.DX.Membership.MembershipPlans MembershipPlans =>
            configuration.GetSection(nameof(MembershipPlans)).Get<LORVINOR.Forms.DX.Membership.MembershipPlans>() ?? new();

        const string SavedSettingsKey = "AppConfigSettings";

        /// <summary>
        /// Both Settings and DevToggles expose this same object.
        /// </summary>
        public object Settings => this;

        public IAppConfiguration DevToggles => this;

        /// <summary>
        /// The value takes effect in the live configuration at once, and is merged into the saved
        /// dictionary so that earlier saved names survive; saving a name again replaces its value.
        /// </summary>
        public void SaveSetting(string name, string value)
        {
            configuration[name] = value;
            var saved = SavedSettings();
            saved[name] = value;
            Preferences.Set(SavedSettingsKey, JsonConvert.SerializeObject(saved));
        }

        /// <summary>
        /// The settings changed on the app config settings page, which the app starts with over appsettings.json.
        /// </summary>
        public static Dictionary<string, string> SavedSettings() =>
            JsonConvert.DeserializeObject<Dictionary<string, string>>(Preferences.Get(SavedSettingsKey, "{}"));
    }
}
