using System.Globalization;

namespace LORVINOR.Core
{
    /// <summary>
    /// Dates and amounts as the app shows them.
    /// </summary>
    public static partial class DateTimeExtensions
    {
        static readonly CultureInfo Us = CultureInfo.GetCultureInfo("en-US");

        /// <summary>
        /// The start of the next month, when a prepaid month runs out.
        /// </summary>
        public static string StartTimeInMonthFormat => new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).ToString("MMMM d", Us);

        public static string ToPFReadableDateString(this DateTime date) => date.ToString("MMM d, yyyy", Us);

        public static string ToPFReadableString(this DateTime? date) => date?.ToString("MMM d, yyyy", Us);

        public static string ToPFReadableMonthAndDayString(this DateTime? date) => date?.ToString("MMMM d", Us);

        public static string ToUsdString(this decimal? amount) => amount?.ToString("C2", Us);
    }
}
