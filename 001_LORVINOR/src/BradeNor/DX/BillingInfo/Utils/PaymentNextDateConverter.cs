using System.Globalization;
using Microsoft.Maui.Controls;

namespace BradeNor.DX.BillingInfo.Utils
{
	/// <summary>
	/// Binding converter used for showing the next payment date.
	/// </summary>
	public class PaymentNextDateConverter : IValueConverter
	{
		public PaymentNextDateConverter()
		{
		}

		/// <summary>
		/// The date as the next payment info shows it (3/7/2025); no date shows nothing.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
			(value as DateTime?)?.ToString("M/d/yyyy");

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
			throw new NotSupportedException();
	}
}
