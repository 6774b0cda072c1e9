/*
 * Routes the workout pages' analytics and errors. Member events and screen views go to BradeNor
 * analytics; a screen view is sent as a screen_view event with the name under "screen". Errors go
 * to Serilog. The key and event constant classes hold the names these calls use.
 */
using Serilog;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The member's events and screens as the workouts pages report them (to the app's analytics),
    /// and the errors they log.
    /// </summary>
    public class FileLogger
    {
        public static FileLogger Instance { get; } = new();

        public static void TrackMemberEvent(string eventId, TrackingProperties attributes) =>
            BradeNor.Analytics.TrackEvent(eventId, attributes);

        public static void TrackScreenView(string screenName) =>
            BradeNor.Analytics.TrackEvent("screen_view", new() { ["screen"] = screenName });

        public void LogError(Exception exception) => Log.Error(exception, "Workouts error");
    }

    public class TrackingProperties : Dictionary<string, object>
    {
        public static TrackingProperties Create() => new();

        /// <summary>
        /// Overwrites an existing key instead of throwing, and returns the same object so calls
        /// chain. Through a Dictionary reference the base Add runs instead, and that one throws on
        /// a duplicate key.
        /// </summary>
        public new TrackingProperties Add(string key, object value)
        {
            this[key] = value;
            return this;
        }
    }

    public static class TrackingPropertyKeys
    {
        public const string WorkoutLibraryFilters = "workout_library_filters";
        public const string TitleKey = "title";
    }

    public static class TealiumConstants
    {
        public const string FILTERRESULTS = "filter_results";
        public const string FILTER_CHIP_SELECTED = "filter_chip_selected";
    }
}
