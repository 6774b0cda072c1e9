using Serilog;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's analytics: the member's analytics id, user properties and events, handed to the analytics providers.
    /// </summary>
    public class PFAnalyticsServiceBase
    {
        public string AnalyticsUserId { get; private set; }

        /// <summary>
        /// The member's analytics id, which crash reports name too.
        /// </summary>
        public void SetAnalyticsUserId(string userId)
        {
            AnalyticsUserId = userId;
            Log.Information("Analytics user id set");
            IPlatformApplication.Current?.Services.GetService<Crashlytics.Firebase.FirebaseCrashlyticsProvider>()?.SetUserId(userId);
        }

        public Task TrackEventAsync(string eventName, Dictionary<string, string> properties)
        {
            Log.Information("Analytics event {Event} {@Properties}", eventName, properties);
            return Task.CompletedTask;
        }
    }
}
