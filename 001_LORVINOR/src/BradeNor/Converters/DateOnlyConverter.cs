using System.Globalization;

namespace BradeNor.Converters;

/// <summary>
/// Shows a DateOnly in a date picker, and takes the picked date back as a DateOnly.
/// </summary>
public class DateOnlyConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
		value is DateOnly date ? date.ToDateTime(TimeOnly.MinValue) : null;

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
		value is DateTime date ? DateOnly.FromDateTime(date) : default(DateOnly);
}
