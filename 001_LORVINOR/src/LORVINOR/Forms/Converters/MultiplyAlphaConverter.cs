using System.Globalization;
using Microsoft.Maui.Controls;


using Color = Microsoft.Maui.Graphics.Color;

namespace LORVINOR.Forms.Converters
{
    /// <summary>
    /// Value converter that works with Maui Graphics colours.
    /// </summary>
    public class MultiplyAlphaConverter : IValueConverter
    {
        /// <summary>
        /// The colour with its alpha multiplied by the factor the parameter gives.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is Color color ? color.WithAlpha(color.Alpha * System.Convert.ToSingle(parameter ?? 1, CultureInfo.InvariantCulture)) : value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
