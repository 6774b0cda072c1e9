namespace LORVINOR.Forms
{
    /// <summary>
    /// The app's feature flags, at the values the app ships with.
    /// </summary>
    public static class CheckFeatureFlagService
    {
        static readonly Dictionary<string, object> Defaults = new()
        {
            [FeatureFlagKeys.IS_CLUB_HOUR_SECTION_VISIBLE] = true,
            [FeatureFlagKeys.IS_CROWD_HISTORY_AVAILABLE] = true,
            [FeatureFlagKeys.PEAK_FREE_MONTH] = false,
        };

        /// <summary>
        /// The flag's value; null for a flag the app does not know.
        /// </summary>
        public static object Get(string key) => Defaults.GetValueOrDefault(key);
    }

    public static class FeatureFlagKeys
    {
        public const string IS_CLUB_HOUR_SECTION_VISIBLE = "is_club_hour_section_visible";
        public const string IS_CROWD_HISTORY_AVAILABLE = "is_crowd_history_available";
        public const string PEAK_FREE_MONTH = "peak_free_month";
    }
}
