namespace LORVINOR.Forms
{
    /// <summary>
    /// Which of the app's features the member's club and region offer.
    /// </summary>
    public interface IFeatureAvailability
    {
        /// <summary>
        /// Whether clubs show their crowd history.
        /// </summary>
        bool IsCrowdHistoryAvailable();

        /// <summary>
        /// The message shown when a membership request fails.
        /// </summary>
        string CancelMembershipErrorMessage();

        /// <summary>
        /// Whether the club offers free months with its peak plans.
        /// </summary>
        bool PeakFreeMonth(string pfxClubId);
    }
}
