/*
 * Turns the workouts pages' analytics into Analytics.TrackEvent calls. CallbackBuilder gathers an
 * action and properties and sends them on Track. ScreenViewData collects a screen's name, path,
 * title and extra parameters for TrackerService.ScreenView. The constant classes give the shared
 * keys and screens.
 */
using LORVINOR.Forms;

namespace BradeNor.Workouts
{
    /// <summary>
    /// Builds an analytics callback: its action and properties, sent to the app's analytics on Track.
    /// </summary>
    public class CallbackBuilder
    {
        /// <summary>
        /// The screen name sits under "screen" from construction; SetProperty with that key
        /// replaces it.
        /// </summary>
        readonly Dictionary<string, object> _properties = new();
        /// <summary>
        /// Stays null until SetActionString is called, and then Track sends the event as
        /// "callback".
        /// </summary>
        string _action;

        public CallbackBuilder(string screenName) => _properties["screen"] = screenName;

        public void SetActionString(string action) => _action = action;

        public void SetProperty(string key, object value) => _properties[key] = value;

        /// <summary>
        /// Sends the properties as they stand, and can be called again after more are set.
        /// </summary>
        public void Track(bool immediately) => Analytics.TrackEvent(_action ?? "callback", _properties);
    }

    public class WorkoutsL2CallbackBuilder(string screenName) : CallbackBuilder(screenName)
    {
    }

    public static class AnalyticsUtility
    {
        /// <summary>
        /// The screen is the parent's runtime type name; a null parent gives a null screen.
        /// </summary>
        public static CallbackBuilder CreateCallbackBuilder(ViewModelBase parent) => new(parent?.GetType().Name);

        /// <summary>
        /// T is built through a constructor that takes the screen name string; a T without one
        /// fails at runtime.
        /// </summary>
        public static T CreateWorkoutsL2CallbackBuilder<T>(ViewModelBase parent) where T : WorkoutsL2CallbackBuilder =>
            (T)Activator.CreateInstance(typeof(T), parent?.GetType().Name);
    }

    public static class CallbackPropertyKey
    {
        public const string MODULE_POSITION = "module_position";
        public const string CLICK_CONTEXT = "click_context";
        public const string CLICK_TEXT = "click_text";
        public const string NAV_CONTEXT = "nav_context";
    }

    /// <summary>
    /// The screens the workouts pages report as shown.
    /// </summary>
    public static class TrackingHelper
    {
        public static TrackerService ActiveTrackerService { get; } = new();

        /// <summary>
        /// The event keys come from the parameter names through nameof, plus "workout" and
        /// "challenge"; with no challenge, the "challenge" key is still sent with a null value.
        /// </summary>
        public static void TrackWorkoutStartEvent(string eventName, string action, string title, WorkoutDetails.ViewModels.ActivityEntry entry,
            string workoutId, string routineId, string program, string workoutFocus, WorkoutDetails.ViewModels.WorkoutTagsByType tags,
            List<string> bodyAreas, string targetGroup, string format, object trackInfo, WorkoutDetails.ActiveChallenge challenge) =>
            Analytics.TrackEvent(eventName, new()
            {
                [nameof(action)] = action, [nameof(title)] = title, [nameof(entry)] = entry.ToString(), ["workout"] = workoutId,
                [nameof(workoutFocus)] = workoutFocus, [nameof(format)] = format, ["challenge"] = challenge?.Id
            });
    }

    public static class WorkoutScreen
    {
        public static TrackingScreen WorkoutDetailPage { get; } = new("workout_detail", "/workouts/detail");
    }

    public static class TrackingParameter
    {
        public const string VideoWorkoutTypeParameterName = "video_workout_type";
    }

    public class TrackerService
    {
        /// <summary>
        /// The extra parameters come first, and then the four fixed keys are written over them, so
        /// an added "screen", "path", "title" or "type" is replaced.
        /// </summary>
        public void ScreenView(ScreenViewData data, DataType dataType = DataType.Screen) =>
            Analytics.TrackEvent("screen_view", new(data.Parameters) { ["screen"] = data.Name, ["path"] = data.Path, ["title"] = data.Title, ["type"] = dataType.ToString() });
    }

    public class ScreenViewData(string name, string path = null, string title = null)
    {
        public string Name { get; } = name;
        public string Path { get; } = path;
        public string Title { get; } = title;
        public Dictionary<string, object> Parameters { get; } = new();

        /// <summary>
        /// Returns the same instance so calls can be chained; adding a key again replaces its
        /// value.
        /// </summary>
        public ScreenViewData AddAdditionalParameter(string key, object value)
        {
            Parameters[key] = value;
            return this;
        }
    }

    public enum DataType
    {
        Screen,
        Routine
    }

    public record TrackingScreen(string Name, string Path)
    {
        /// <summary>
        /// The workouts landing screen, used where no more specific screen applies.
        /// </summary>
        public static TrackingScreen Default { get; } = new("workouts", "/workouts");
    }
}
