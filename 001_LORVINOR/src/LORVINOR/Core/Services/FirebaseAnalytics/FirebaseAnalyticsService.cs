using LORVINOR.Core.Services.FirebaseAnalytics.Models;

namespace LORVINOR.Core.Services.FirebaseAnalytics
{
    /// <summary>
    /// Events of the fitness profile, sent to the app's analytics.
    /// </summary>
    public static class FirebaseAnalyticsService
    {
        public static void LogEvent(string eventName, FitnessLogEvent logEvent) =>
            BradeNor.Analytics.LogEvent(eventName, ("content", logEvent.Content));
    }
}
