/*
 * Formats a DateTime with the binding culture's short date pattern ("d"). Any other value becomes
 * null, and converting back throws.
 */
using System.Globalization;
using Microsoft.Maui.Controls;

namespace BradeNor
{
    public class DateToLocalizedShortFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is DateTime date ? date.ToString("d", culture) : null;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
