/*
 * Scales a colour's red, green and blue channels by a factor for one-way bindings; values that are
 * not colours pass through unchanged.
 */
using System.Globalization;
using Microsoft.Maui.Controls;


using Color = Microsoft.Maui.Graphics.Color;

namespace LORVINOR.Forms.Converters
{
    public class MultiplyConverter : IValueConverter
    {
        /// <summary>
        /// The colour with its red, green and blue multiplied by the factor the parameter gives.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not Color color)
                return value;
            // The parameter is read with the invariant culture, so "0.8" works under any locale;
            // without a parameter the factor is 1.
            var factor = System.Convert.ToSingle(parameter ?? 1, CultureInfo.InvariantCulture);
            // Each channel is clamped to 0–1 and alpha is kept, e.g. red 0.8 at factor 1.5 gives
            // 1, not 1.2.
            return new Color(Math.Clamp(color.Red * factor, 0, 1), Math.Clamp(color.Green * factor, 0, 1), Math.Clamp(color.Blue * factor, 0, 1), color.Alpha);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
