using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Maui.StateHandlers;

namespace BradeNor
{
    /// <summary>
    /// Value converter for payment method display.
    /// </summary>
    public class PaymentMethodConverter : IValueConverter
    {
    }
}
