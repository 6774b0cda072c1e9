using Microsoft.Maui.Controls;
using System.Globalization;
using LORVINOR.Forms.BillingInfo.Extensions;
using LORVINOR.Models.DTO.PFX.CdeService;

namespace BradeNor
{
    /// <summary>
    /// Value converter for payment method display.
    /// </summary>
    public class PaymentMethodConverter : IValueConverter
    {
        /// <summary>
        /// A method on file reads as its details ("Visa ending in 1111, expires 08/29"); anything else as nothing.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            (value as PfxPaymentMethod)?.GetDetails();

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
