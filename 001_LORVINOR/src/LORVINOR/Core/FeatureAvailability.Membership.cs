namespace LORVINOR.Core
{
    public partial interface IFeatureAvailability
    {
        /// <summary>
        /// Whether the app offers plans of the type; the app's configuration turns a type off
        /// (MembershipPlanBlackCard: false).
        /// </summary>
        bool MembershipPlanEnabled(LORVINOR.Forms.MembershipType membershipType);

        /// <summary>
        /// Whether the app's configuration turns the feature on for the member (Features:Name).
        /// </summary>
        bool DoesUserHaveFeatureAvailable(Feature feature);

        /// <summary>
        /// Whether the feature's part of a page shows: as the app's configuration has the feature.
        /// </summary>
        bool CheckFeatureIsAvailableForDisplaying(Feature feature);
    }

    public partial class FeatureAvailability
    {
        public bool MembershipPlanEnabled(LORVINOR.Forms.MembershipType membershipType) => !IsFeatureFreezed($"MembershipPlan{membershipType}");

        public bool DoesUserHaveFeatureAvailable(Feature feature) => LiveFeatureConfigEnabled(feature.ToString());

        public bool CheckFeatureIsAvailableForDisplaying(Feature feature) => DoesUserHaveFeatureAvailable(feature);
    }
}
