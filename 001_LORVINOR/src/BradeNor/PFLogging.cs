namespace BradeNor
{
    /// <summary>
    /// Events the app logs for its analytics, under a category.
    /// </summary>
    public static class PFLogging
    {
        public static void LogEvent(string eventName, string category, Dictionary<string, string> data) =>
            Analytics.TrackEvent(eventName, data.ToDictionary(p => p.Key, p => (object)p.Value).Append(new("category", category)).ToDictionary(p => p.Key, p => p.Value));
    }
}
