/*
 * Gives each activity type a pair of colours and exposes the pair through two one-way binding
 * converters, one for the background and one for the source colour. Both converters share one
 * table, so a type added there colours both.
 */
using System.Globalization;

namespace LORVINOR.Forms.DX.ActivityHistory.Converters
{
    /// <summary>
    /// Each kind of activity in the history has its colour: a light one behind its row, a strong one for
    /// the name of where it came from.
    /// </summary>
    static class ActivityTypeColors
    {
        /// <summary>
        /// Matching is on the boxed value; null or any other type gives a transparent background
        /// and black source text.
        /// </summary>
        public static (Color Background, Color Source) Of(object value) => value switch
        {
            DXActivityType.Digital => (Color.FromArgb("#EDE7F6"), Color.FromArgb("#5E35B1")),
            DXActivityType.Sport => (Color.FromArgb("#E3F2FD"), Color.FromArgb("#1E88E5")),
            DXActivityType.AppleHealth => (Color.FromArgb("#FCE4EC"), Color.FromArgb("#D81B60")),
            DXActivityType.Checkin => (Color.FromArgb("#E8F5E9"), Color.FromArgb("#43A047")),
            DXActivityType.Strength => (Color.FromArgb("#FFF3E0"), Color.FromArgb("#FB8C00")),
            _ => (Colors.Transparent, Colors.Black)
        };
    }

    public partial class ActivityTypeToBackgroundColorConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ActivityTypeColors.Of(value).Background;

        /// <summary>
        /// One-way only: binding back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    public partial class ActivityTypeToSourceColorConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ActivityTypeColors.Of(value).Source;

        /// <summary>
        /// One-way only: binding back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
