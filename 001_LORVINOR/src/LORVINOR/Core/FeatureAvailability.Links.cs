namespace LORVINOR.Core
{
    public partial interface IFeatureAvailability
    {
        /// <summary>
        /// Whether the member's home offers perks.
        /// </summary>
        bool IsHomePerksEnabled();
    }

    public partial class FeatureAvailability
    {
        public bool IsHomePerksEnabled() => LORVINOR.Utilities.RemoteConfigService.NewBenefitsTabConfig.PerksEnabled();
    }
}
