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

        /// <summary>
        /// A call to action tapped on a club's page.
        /// </summary>
        public static void TrackEventGA4ViewClubCta(string location, string screenName, string clickText, bool isLoggedIn, bool isDayPass) =>
            Log.Information("Analytics view_club_cta {Location} {Screen} {ClickText} logged in {IsLoggedIn} day pass {IsDayPass}", location, screenName, clickText, isLoggedIn, isDayPass);
    }

    public enum AnalyticsEvent
    {
        Tap,
        Expand,
        Collapse,
        MembershipPlansDidPromoCode,
    }
}
