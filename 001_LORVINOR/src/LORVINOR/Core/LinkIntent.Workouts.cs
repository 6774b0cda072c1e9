namespace LORVINOR.Core
{
    /// <summary>
    /// A link (or scanned code) to a class: its session, workout, program and exercise.
    /// </summary>
    public class ClassSearchIntent(string rawData, LinkOptions options) : LinkIntent(rawData, options)
    {
        public string WarmUpWorkout { get; init; }
        public string Exercise { get; init; }
        public string Program { get; init; }
        public string Workout { get; init; }
        public string Session { get; init; }
    }

    /// <summary>
    /// A link to one of the app's main pages.
    /// </summary>
    public class PrimaryNavigationIntent(string rawData, LinkOptions options) : LinkIntent(rawData, options)
    {
        public PrimaryNavigationItem Page { get; init; }
    }

    public enum PrimaryNavigationItem
    {
        Start,
        Workouts
    }

    /// <summary>
    /// A link to a workout.
    /// </summary>
    public class WorkoutLinkIntent(string rawData, LinkOptions options) : LinkIntent(rawData, options)
    {
        public string WorkoutId { get; init; }
    }
}
