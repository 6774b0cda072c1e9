namespace BradeNor
{
    public partial class App
    {
        /// <summary>
        /// The app's settings: its events for analytics.
        /// </summary>
        public AppSettingsEvents Settings { get; } = new();
    }

    public class AppSettingsEvents
    {
        public AppEvents AppEvents { get; } = new();
    }

    public class AppEvents
    {
        /// <summary>
        /// Records an upgrade the member tried, from their plan to the one they chose.
        /// </summary>
        public void TrackUpgradeAttempted(string fromPlan, string fromTier, string fromOffer, string toTier, string toPlan) =>
            LORVINOR.Forms.PFAnalytics.TrackEvent("upgrade_attempted", new Dictionary<string, string>
            {
                ["from_plan"] = fromPlan,
                ["from_tier"] = fromTier,
                ["from_offer"] = fromOffer,
                ["to_tier"] = toTier,
                ["to_plan"] = toPlan
            });
    }
}
