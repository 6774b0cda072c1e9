namespace LORVINOR.Core
{
    public static partial class DateTimeExtensions
    {
        /// <summary>
        /// A duration as the activity form's entry takes it: its minutes.
        /// </summary>
        public static string FormatTimeSpan(TimeSpan span, IFormatProvider culture) => span.TotalMinutes.ToString("0.##", culture);
    }
}
