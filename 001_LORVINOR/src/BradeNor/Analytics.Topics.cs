using Serilog;

namespace BradeNor;

public static partial class Analytics
{
    /// <summary>
    /// The topic the events tracked next are tagged with; empty for none.
    /// </summary>
    public static string EventTopic { get; set; } = "";

    /// <summary>
    /// Tracks the page shown, under the current topic.
    /// </summary>
    public static void TrackPage() => Log.Information("Analytics page view {Topic}", EventTopic);

    public static class Events
    {
        public static class Topics
        {
            public static class Settings
            {
                public const string PROFILE = "Profile";
            }
        }
    }
}
