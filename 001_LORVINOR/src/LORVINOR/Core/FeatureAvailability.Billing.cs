/*
 * Reads feature switches from configuration, where each switch is the boolean at Features:<name>.
 * The billing and contract properties pass their Feature enum member's name, so renaming a member
 * changes the key that is read.
 */
using Microsoft.Extensions.Configuration;

namespace LORVINOR.Core
{
    /// <summary>
    /// Features the app switches on and off by its settings ("Features" section of appsettings.json).
    /// </summary>
    public enum Feature
    {
        ShowPaymentMethodRoutingNumber,
        BillingInfoSection,
        LinkToMemberContract,
        PurchaseBottomSheet,
        UpgradeMembership
    }

    public partial interface IFeatureAvailability
    {
        bool LiveFeatureConfigEnabled(string featureName);

        bool IsBillingInfoSectionAvailable { get; }

        bool IsLinkToMemberContractVisible { get; }
    }

    public partial class FeatureAvailability(IConfiguration configuration)
    {
        /// <summary>
        /// GetValue&lt;bool&gt; returns false for a key that is absent, so a feature that isn't
        /// listed is off.
        /// </summary>
        public bool LiveFeatureConfigEnabled(string featureName) => configuration.GetValue<bool>($"Features:{featureName}");

        public bool IsBillingInfoSectionAvailable => LiveFeatureConfigEnabled(nameof(Feature.BillingInfoSection));

        public bool IsLinkToMemberContractVisible => LiveFeatureConfigEnabled(nameof(Feature.LinkToMemberContract));

        public bool IsOverdueBalance2024Implementation() => LiveFeatureConfigEnabled("OverdueBalance2024");
    }
}
