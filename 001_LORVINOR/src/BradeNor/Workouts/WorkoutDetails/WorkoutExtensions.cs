namespace BradeNor.Workouts.WorkoutDetails
{
    public static class WorkoutExtensions
    {
        public static bool IsNullOrEmpty<T>(this ICollection<T> items) => items is null || items.Count == 0;

        public static string CreateStringFromCollection(this IEnumerable<string> items, string separator) => string.Join(separator, items);

        /// <summary>
        /// The sum of the values, 0 for no items.
        /// </summary>
        public static int SumOrDefault<T>(this IEnumerable<T> items, Func<T, int> value) => items?.Sum(value) ?? 0;

        /// <summary>
        /// The value, when it is at least the minimum; else the step fails.
        /// </summary>
        public static int AssertIsGreaterOrEqual(this int value, int minimum, string name) =>
            value >= minimum ? value : throw new ArgumentOutOfRangeException(name, value, $"{name} is below {minimum}");

        public static string AsString(this object value) => value is IEnumerable<string> items ? string.Join(", ", items) : value?.ToString();

        public static bool EqualsNoCase(this string value, string other) => string.Equals(value, other, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The one item the predicate picks; none when it picks none or more than one.
        /// </summary>
        public static T FirstIfOnly<T>(this IEnumerable<T> items, Func<T, bool> predicate) where T : class
        {
            var picked = items.Where(predicate).Take(2).ToList();
            return picked.Count == 1 ? picked[0] : null;
        }

        /// <summary>
        /// The session, when the predicate holds for it.
        /// </summary>
        public static WorkoutInProgress FirstIfOnly(this WorkoutInProgress session, Func<WorkoutInProgress, bool> predicate) =>
            predicate(session) ? session : null;
    }

    /// <summary>
    /// The app's services and the workout streak, as the details pages reach them.
    /// </summary>
    public static class Forms
    {
        public static T GetService<T>() => DependencyContainer.Resolve<T>();

        /// <summary>
        /// Counts the day towards the member's workout streak; a first workout of the day is
        /// congratulated.
        /// </summary>
        public static async Task CheckWorkoutStreakAndOpenStreakCongratulationsScreenAsync(ViewModels.StreakCheckInSource source, IPageDialogService pageDialogService)
        {
            var today = DateTime.Today.ToString("yyyy-MM-dd");
            if (Preferences.Get(StreakKey, null) == today)
                return;
            Preferences.Set(StreakKey, today);
            await pageDialogService.DisplayAlertAsync(BradeNor.Resources.Strings.WorkoutStreakTitle, BradeNor.Resources.Strings.WorkoutStreakMessage, BradeNor.Resources.Strings.OK);
        }

        const string StreakKey = "workouts_streak_last_day";
    }
}
