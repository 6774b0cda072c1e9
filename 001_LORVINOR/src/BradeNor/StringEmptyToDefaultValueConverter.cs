/*
 * Shows DefaultValue in place of a null or empty string. Because the test uses "as string", any
 * non-string value is also replaced by the default. Converting back throws.
 */
using System.Globalization;
using Microsoft.Maui.Controls;


namespace BradeNor
{
    public class StringEmptyToDefaultValueConverter : IValueConverter
    {
        private string _default;
        public string DefaultValue { set => _default = value; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            string.IsNullOrEmpty(value as string) ? _default : value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
