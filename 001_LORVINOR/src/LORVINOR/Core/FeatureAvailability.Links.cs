using Microsoft.Extensions.Configuration;

namespace LORVINOR.Core
{
    public partial interface IFeatureAvailability
    {
        /// <summary>
        /// Whether the member's home offers perks.
        /// </summary>
        bool IsHomePerksEnabled();

        /// <summary>
        /// Whether the app's configuration turns the feature off.
        /// </summary>
        bool IsFeatureFreezed(string feature);

        /// <summary>
        /// Whether an upgrade link offers the upgrade at once; turned off in the app's configuration, a popup asks first.
        /// </summary>
        FeatureToggle BlackCardPerks { get; }

        /// <summary>
        /// Whether the member's plan includes a digital ID.
        /// </summary>
        bool CanUseDigitalId();
    }

    public partial class FeatureAvailability
    {
        public bool IsHomePerksEnabled() => LORVINOR.Utilities.RemoteConfigService.NewBenefitsTabConfig.PerksEnabled();

        public bool IsFeatureFreezed(string feature) => !configuration.GetValue(feature, true);

        public FeatureToggle BlackCardPerks => new(!IsFeatureFreezed(nameof(BlackCardPerks)));

        public bool CanUseDigitalId() => IsIncluded("DigitalId");
    }

    /// <summary>
    /// Whether a feature is on.
    /// </summary>
    public record FeatureToggle(bool Status);

    /// <summary>
    /// The names of the app's configuration settings.
    /// </summary>
    public static class ConfigSettingsConstants
    {
        public const string OnboardingEnabled = "OnboardingEnabled";
    }
}
