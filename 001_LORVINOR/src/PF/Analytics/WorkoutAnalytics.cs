

/*
 * Reports workout analytics through BradeNor.Analytics.TrackEvent. The shared AnalyticsManager
 * sends a screen_view for each screen, a web_streaming_action for streaming items and an
 * exercise_video_action for exercise videos, each as a dictionary of named values.
 * AnalyticsVideoAction is a closed set of action names whose Value is the exact text sent, and the
 * two enums are sent by their member names.
 */
namespace PF.Analytics
{
    /// <summary>
    /// What the member does with a video (streams, downloads, watches, starts), as analytics names it.
    /// </summary>
    public sealed class AnalyticsVideoAction
    {
        /// <summary>
        /// The constructor is private, so the six static instances below are the only actions. Each
        /// instance lives for the whole program and Equals is not overridden, so actions compare by
        /// reference.
        /// </summary>
        AnalyticsVideoAction(string value) => Value = value;

        public string Value { get; }

        public static AnalyticsVideoAction Stream { get; } = new("Stream");
        public static AnalyticsVideoAction Download { get; } = new("Download");
        public static AnalyticsVideoAction Watch_Video { get; } = new("Watch Video");
        public static AnalyticsVideoAction Watch_Session { get; } = new("Watch Session");
        public static AnalyticsVideoAction Start_On_Demand { get; } = new("Start On Demand");
        public static AnalyticsVideoAction Start_Program { get; } = new("Start Program");

        public override string ToString() => Value;
    }

    public enum AnalyticsViewSource
    {
        Select
    }

    public enum AnalyticsView
    {
        Participant_Program_Item_List
    }

    /// <summary>
    /// The program and video events the workouts pages report, and the screens the member goes through.
    /// </summary>
    public class AnalyticsManager
    {
        static readonly AnalyticsManager s_instance = new();

        public static AnalyticsManager Instance() => s_instance;

        /// <summary>
        /// The screen the member is on.
        /// </summary>
        public void UpdateCurrentScreen(string screenName) =>
            BradeNor.Analytics.TrackEvent("screen_view", new() { ["screen_name"] = screenName });

        /// <summary>
        /// The program value is queryProgramName when that is not null, and programName otherwise.
        /// A null action sends a null action value instead of throwing. Source and view go out as
        /// their enum names, such as "Select".
        /// </summary>
        public static void MemberWebStreamingActionTrackEvent(AnalyticsVideoAction action, string itemName, string itemId, string queryProgramName,
            string classTypeId, AnalyticsViewSource source, AnalyticsView view, string programId, string programName, int? firstWorkout) =>
            BradeNor.Analytics.TrackEvent("web_streaming_action", new()
            {
                ["action"] = action?.Value, ["item"] = itemName, ["item_id"] = itemId, ["program"] = queryProgramName ?? programName, ["program_id"] = programId,
                ["source"] = source.ToString(), ["view"] = view.ToString(), ["first_workout"] = firstWorkout
            });

        public static void ExerciseVideoActionTrackEvent(string videoId, string incense, string mood, string musician, string title, string category,
            AnalyticsVideoAction action, string selection, string programId, string programName, int? firstWorkout, string entryPoint) =>
            BradeNor.Analytics.TrackEvent("exercise_video_action", new()
            {
                ["video"] = videoId, ["title"] = title, ["category"] = category, ["action"] = action?.Value, ["program"] = programId,
                ["first_workout"] = firstWorkout, ["entry_point"] = entryPoint
            });
    }
}
