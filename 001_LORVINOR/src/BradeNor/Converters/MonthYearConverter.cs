/*
 * Formats a DateTime with StaticValues.MonthYearTimeFormat using the current culture, not the
 * culture argument; any other value, including null, gives null.
 */
using System.Globalization;

namespace BradeNor.Converters;

public class MonthYearConverter :
	IValueConverter
{
	public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
	{
		if (value is DateTime dateTime)
		{
			return dateTime.ToString(StaticValues.MonthYearTimeFormat);
		}

		return null;
	}

	public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
		throw new NotSupportedException();
}
