namespace LORVINOR.Forms
{
    /// <summary>
    /// The app's features as the feature flags set them.
    /// </summary>
    public class FeatureAvailability : IFeatureAvailability
    {
        public bool IsCrowdHistoryAvailable() => (bool)CheckFeatureFlagService.Get(FeatureFlagKeys.IS_CROWD_HISTORY_AVAILABLE);

        public string CancelMembershipErrorMessage() => BradeNor.Resources.Strings.General_ErrorOccurredDescription;

        public bool PeakFreeMonth(string pfxClubId) => (bool)CheckFeatureFlagService.Get(FeatureFlagKeys.PEAK_FREE_MONTH);
    }
}
