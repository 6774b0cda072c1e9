/*
 * Builds two feature-flag objects from boolean settings. Each flag goes through GetBool, which
 * prefers a value published through IRemoteConfiguration and otherwise falls back to the
 * IConfiguration setting of the same key, and then to a default of true. Both properties create a
 * new object on every read, so a changed published value takes effect on the next read.
 */
using Microsoft.Extensions.Configuration;

namespace LORVINOR.Utilities
{
    /// <summary>
    /// The app's remote configuration: a value published for the app (IRemoteConfiguration) where there is one,
    /// else the app's setting of that name.
    /// </summary>
    public static class RemoteConfigService
    {
        static IConfiguration Configuration => BradeNor.DependencyContainer.Resolve<IConfiguration>();

        /// <summary>
        /// A published value counts only when bool.TryParse accepts it, such as "false" or "True".
        /// A null service, a null string, or text like "0" or "yes" all fall through to the local
        /// setting.
        /// </summary>
        static bool GetBool(string key, bool defaultValue) =>
            bool.TryParse(BradeNor.DependencyContainer.Resolve<LORVINOR.Core.Interfaces.IRemoteConfiguration>()?.GetString(key), out var published)
                ? published
                : Configuration.GetValue(key, defaultValue);

        public static HomePageOccupancyConfig HomePageOccupancyConfig => new()
        {
            Enabled = GetBool("HomePageOccupancy:Enabled", true),
            DefaultPromoEnabled = GetBool("HomePageOccupancy:DefaultPromoEnabled", true)
        };

        public static NewBenefitsTabConfig NewBenefitsTabConfig => new(GetBool("NewBenefitsTab:PerksEnabled", true));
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
