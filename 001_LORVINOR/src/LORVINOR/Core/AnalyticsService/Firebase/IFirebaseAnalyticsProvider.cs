/*
 * Supplies the device's Firebase Cloud Messaging token asynchronously.
 */
namespace LORVINOR.Core.AnalyticsService.Firebase
{
    public interface IFirebaseAnalyticsProvider
    {
        Task<string> GetFcmTokenAsync();
    }
}
