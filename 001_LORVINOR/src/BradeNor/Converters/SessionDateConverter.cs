/*
 * Formats a nullable DateTime with StaticValues.DayTimeFormat; null gives null, and a non-DateTime
 * value makes the cast throw.
 */
using System.Globalization;

namespace BradeNor.Converters;

public class SessionDateConverter :
    IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        ((DateTime?)value)?.ToString(StaticValues.DayTimeFormat);

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
