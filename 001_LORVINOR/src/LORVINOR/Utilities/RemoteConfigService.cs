using Microsoft.Extensions.Configuration;

namespace LORVINOR.Utilities
{
    /// <summary>
    /// The app's remote configuration; here the app's settings give its values.
    /// </summary>
    public static class RemoteConfigService
    {
        static IConfiguration Configuration => BradeNor.DependencyContainer.Resolve<IConfiguration>();

        public static HomePageOccupancyConfig HomePageOccupancyConfig => new()
        {
            Enabled = Configuration.GetValue("HomePageOccupancy:Enabled", true),
            DefaultPromoEnabled = Configuration.GetValue("HomePageOccupancy:DefaultPromoEnabled", true)
        };

        public static NewBenefitsTabConfig NewBenefitsTabConfig => new(Configuration.GetValue("NewBenefitsTab:PerksEnabled", true));
    }

    public class HomePageOccupancyConfig
    {
        public bool Enabled { get; init; }

        public bool DefaultPromoEnabled { get; init; }
    }

    public class NewBenefitsTabConfig(bool perksEnabled)
    {
        public bool PerksEnabled() => perksEnabled;
    }
}
