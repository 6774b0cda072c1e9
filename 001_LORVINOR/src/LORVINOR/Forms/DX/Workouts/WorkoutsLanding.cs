/*
 * Small helpers for the workouts screens: resource texts for list titles, keys for navigation
 * parameters, and a context that turns a view name and parameters into a workouts page filtered to
 * completed workouts. The flow is that LandingNavigationService gives a builder, the builder wraps
 * the view name and parameters in a context, and the context's ToPage builds the page. A logger
 * wrapper and a lookup that maps workout ids to library entries sit alongside.
 */
using LORVINOR.Models;
using BradeNor.Resources;
using BradeNor.Workouts.WorkoutsList.Views;
using Serilog;

namespace LORVINOR.Forms.DX.Workouts
{
    /// <summary>
    /// The titles of the lists of the member's own workouts.
    /// </summary>
    public static class Localizations
    {
        /// <summary>
        /// Falls back to the key itself when the resource has no entry, so a missing text shows its
        /// key instead of null.
        /// </summary>
        static string Text(string key) => Strings.ResourceManager.GetString(key) ?? key;

        /// <summary>
        /// Read from the generated resource property rather than looked up by key.
        /// </summary>
        public static string MyWorkout => Strings.MyWorkout;
        public static string TrainingTypeHistoricalLibrary => Text(nameof(TrainingTypeHistoricalLibrary));
        public static string TrainingTypeQuickStart => Text(nameof(TrainingTypeQuickStart));
        public static string ActivityLog => Text(nameof(ActivityLog));
        public static string TrainingTypeCalendar => Text(nameof(TrainingTypeCalendar));
        public static string TrainingTypeWorkoutHistory => Text(nameof(TrainingTypeWorkoutHistory));
        public static string RecentlyEdited => Text(nameof(RecentlyEdited));
        public static string TrainingTypeBulkUpload => Text(nameof(TrainingTypeBulkUpload));
        public static string FavoritedWorkouts => Text(nameof(FavoritedWorkouts));
    }

    public class NavigationParameters : Dictionary<string, object>
    {
    }

    public static class NavigationConstants
    {
        public const string PageTitle = nameof(PageTitle);
        public const string PageName = nameof(PageName);
    }

    public static class RoutinesNavigationConstants
    {
        public const string UpdatedRoutinesParameter = nameof(UpdatedRoutinesParameter);
    }

    public static class TrainingConstants
    {
        public const string NavigationTypeKey = nameof(NavigationTypeKey);
    }

    public enum TrainingNavigationType
    {
        Default,
        MyWorkouts
    }

    /// <summary>
    /// Sets up the pages of the member's own workouts by the name of their view.
    /// </summary>
    public class LandingNavigationService
    {
        /// <summary>
        /// Each call returns a new builder; nothing is shared between them.
        /// </summary>
        public LandingNavigationContextBuilder SetupNavigationContext() => new();
    }

    public class LandingNavigationContextBuilder
    {
        /// <summary>
        /// Completes at once. No navigation happens here; the caller builds the page through
        /// ToPage.
        /// </summary>
        public Task<LandingNavigationContext> SetupRootNavigation(string viewName, NavigationParameters parameters) =>
            Task.FromResult(new LandingNavigationContext(viewName, parameters));
    }

    /// <summary>
    /// A page of the member's own workouts: the workouts they completed, under the title they chose.
    /// </summary>
    public class LandingNavigationContext(string viewName, NavigationParameters parameters)
    {
        public const string CompletedCategory = "completed";

        /// <summary>
        /// The title is used only if the PageTitle entry is a string; an absent key or a value of
        /// another type gives null. The page is always filtered to the category group holding only
        /// "completed".
        /// </summary>
        public Page ToPage() => new WorkoutsPage(viewName,
            parameters.TryGetValue(NavigationConstants.PageTitle, out var title) ? title as string : null,
            new Dictionary<GroupType, List<string>> { [GroupType.Category] = [CompletedCategory] });
    }

    public class LoggingService
    {
        /// <summary>
        /// One shared instance for the whole app.
        /// </summary>
        public static LoggingService Instance { get; } = new();

        public void Exception(string message, Exception exception) => Log.Error(exception, "{Message}", message);
    }

    /// <summary>
    /// GetForYouWorkouts keeps the order of the ids, takes the first library entry for each id and
    /// drops ids with no entry. For ids [a, x, b] and a library [b, a] it returns [a, b]; a
    /// repeated id yields that workout twice.
    /// </summary>
    public static class RecommendedWorkoutsExtensions
    {
        /// <summary>
        /// The workouts of those ids, in their order, that are in the library.
        /// </summary>
        public static List<PredefinedRoutine> GetForYouWorkouts(this List<string> ids, List<PredefinedRoutine> allWorkouts) =>
            ids.Select(id => allWorkouts.FirstOrDefault(w => w.Id == id)).Where(w => w is not null).ToList();
    }
}
