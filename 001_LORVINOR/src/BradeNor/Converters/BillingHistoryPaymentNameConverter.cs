/*
 * Formats a non-empty string as a masked suffix, so "1234" becomes "(...1234)"; a null or empty
 * value gives the localized "Cash" entry.
 */
using System.Globalization;

namespace BradeNor.Converters;

public class BillingHistoryPaymentNameConverter :
	IValueConverter
{
	public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) =>
		!string.IsNullOrEmpty((string?)value) ? $"(...{value})" : LocalizedResources.Instance["Cash"];

	public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
		throw new NotSupportedException();
}
