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
	}
}
