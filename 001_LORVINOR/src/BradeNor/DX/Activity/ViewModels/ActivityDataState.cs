using System.Globalization;

namespace BradeNor.DX.Activity.ViewModels
{
    /// <summary>
    /// Where the activity form is: showing a logged activity, editing one, creating one, or saving.
    /// </summary>
    public enum ActivityDataState
    {
        Normal,
        EditState,
        EditStateCreate,
        UploadingState
    }

    public static class ActivityDataStateExtensions
    {
        public static bool IsEditState(this ActivityDataState state) => state is ActivityDataState.EditState or ActivityDataState.EditStateCreate;

        /// <summary>
        /// Only a logged activity being edited can be deleted.
        /// </summary>
        public static bool DisplayDelete(this ActivityDataState state) => state == ActivityDataState.EditState;
    }
}

namespace BradeNor
{
    /// <summary>
    /// How the activity form shows its day, time and calories.
    /// </summary>
    public static class ActivityFormatExtensions
    {
        public static string ToLongDateWithDayOfWeek(this DateTime date) => date.ToString("dddd, d MMMM yyyy", CultureInfo.CurrentCulture);

        /// <summary>
        /// Drops the minus sign a year before the calendar's first can be shown with.
        /// </summary>
        public static string FixNegativeYearFormat(this string text) => text.Replace("-", string.Empty);

        public static string FormatWithDay(this string shortDate) => shortDate;

        public static string ToShortTimeString(this TimeSpan time) => DateTime.Today.Add(time).ToShortTimeString();

        /// <summary>
        /// Calories as a whole number; less than half a calorie is none.
        /// </summary>
        public static int ValidationHint(this double calories) => calories < 0.5 ? 0 : (int)Math.Round(calories);
    }

    public static class DayTimeExtensions
    {
        public static class DateTimeExtensions
        {
            public static TimeSpan TotalDayTimeSpan => TimeSpan.FromDays(1);

            public static bool IsMidnight(TimeSpan time) => time == TimeSpan.Zero;
        }
    }
}
