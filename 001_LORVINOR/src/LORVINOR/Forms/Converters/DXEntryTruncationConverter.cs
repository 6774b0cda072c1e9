using System.Globalization;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.Converters
{
    /// <summary>
    /// Value converter for entry text display.
    /// </summary>
    public class DXEntryTruncationConverter : IValueConverter
    {
        /// <summary>
        /// The text cut to the length the parameter gives, with an ellipsis where it was cut.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var length = System.Convert.ToInt32(parameter ?? int.MaxValue, CultureInfo.InvariantCulture);
            return value is string text && text.Length > length ? text[..length] + "…" : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
