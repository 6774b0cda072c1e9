/*
 * Maps a nullable bool to one of two resource-name strings; true gives the first name, while false
 * or null gives the second.
 */
using System.Globalization;

namespace BradeNor.Converters;

public class BadgeConverter :
	IValueConverter
{
	public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
	{
		bool? IsActive = (bool?)value;
		IsActive ??= false;

		return IsActive.Value ? "chiclet_chainincluded" : "chiclet_enterancefee";
	}

	public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
		throw new NotSupportedException();
}
