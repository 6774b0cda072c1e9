using Serilog;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The app's analytics events; each is recorded in the log.
    /// </summary>
    public static class AnalyticsService
    {
        public static void LogEvent(AnalyticsEvent analyticsEvent, Dictionary<string, string> properties = null) =>
            Log.Information("Analytics {Event} {@Properties}", analyticsEvent, properties);
    }

    public enum AnalyticsEvent
    {
        Tap,
        Expand,
        Collapse,
        MembershipPlansDidPromoCode,
    }
}
