namespace LORVINOR.Core.Services.FirebaseAnalytics
{
    /// <summary>
    /// The analytics of the upgrade's pages.
    /// </summary>
    public interface IFirebaseAnalyticsService
    {
    }
}
