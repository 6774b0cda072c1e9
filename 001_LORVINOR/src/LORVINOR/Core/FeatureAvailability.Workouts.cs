namespace LORVINOR.Core
{
    public partial interface IFeatureAvailability
    {
        /// <summary>
        /// Whether the member's plan includes the feature of that name, as a status the caller awaits.
        /// </summary>
        Task<FeatureStatus> IsFeatureAvailableAsync(string feature);
    }

    public partial class FeatureAvailability
    {
        public Task<FeatureStatus> IsFeatureAvailableAsync(string feature) => Task.FromResult(new FeatureStatus(IsIncluded(feature)));
    }

    /// <summary>
    /// The names of the features a member's plan may include beyond the home's sections.
    /// </summary>
    public static class PFFeatures
    {
        /// <summary>
        /// The second version of the adaptive workouts: the dashboard's workouts follow the tab the member last picked.
        /// </summary>
        public const string AdaptiveWorkoutsV2 = nameof(AdaptiveWorkoutsV2);
    }
}
