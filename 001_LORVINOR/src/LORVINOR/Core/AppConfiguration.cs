using Microsoft.Extensions.Configuration;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's configuration, read from its settings.
    /// </summary>
    public class AppConfiguration(IConfiguration configuration) : IAppConfiguration
    {
        public bool IsGetStartedEnabled => configuration.GetValue("IsGetStartedEnabled", true);

        public string Environment => configuration[nameof(Environment)];

        public IEnumerable<string> LocationIndependentHeroUrls =>
            configuration.GetSection(nameof(LocationIndependentHeroUrls)).Get<string[]>() ?? [];

        public bool VirtualTourEnabled => configuration.GetValue<bool>(nameof(VirtualTourEnabled));

        public string ShareAppUrl => configuration[nameof(ShareAppUrl)];

        public string DXLoginEnabledUI => configuration[nameof(DXLoginEnabledUI)];

        public bool ShouldTrackSalesforceMarketingCloud => configuration.GetValue<bool>(nameof(ShouldTrackSalesforceMarketingCloud));

        public string ReferralProgramGroup => configuration[nameof(ReferralProgramGroup)] ?? string.Empty;

        public bool FormatLocalizationDataFromWeightService => configuration.GetValue(nameof(FormatLocalizationDataFromWeightService), true);
    }
}
