/*
 * Passes null through, and turns DateTime.MinValue or StaticValues.UnknownTime into null; any
 * other date comes back unchanged.
 */
using System.Globalization;
using LORVINOR.Core;

namespace BradeNor.Converters;

public class MinValueConverter :
    IValueConverter
{
    /// <summary>
    /// A non-null value that is not a DateTime makes the cast throw.
    /// </summary>
    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo culture) =>
        value == null ? (value) : (DateTime?)value == DateTime.MinValue || (DateTime?)value == StaticValues.UnknownTime ? null : value;

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
