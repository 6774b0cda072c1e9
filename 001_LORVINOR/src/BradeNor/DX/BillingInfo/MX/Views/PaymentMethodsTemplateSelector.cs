/*
 * Keeps five private, read-only DataTemplate fields for payment-method list entries, and the
 * parameterless constructor fills each one with a new, empty DataTemplate.
 */
using System.Runtime.CompilerServices;

namespace BradeNor.DX.BillingInfo.MX.Views;

public partial class PaymentMethodsTemplateSelector : DataTemplateSelector
{
    private readonly DataTemplate _recurringPaymentTemplate;
    private readonly DataTemplate _creditCardTemplate;
    private readonly DataTemplate _bankAccountTemplate;
    private readonly DataTemplate _addCreditCardTemplate;
    private readonly DataTemplate _addBankAccountTemplate;

    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	public PaymentMethodsTemplateSelector()
    {
        // The fields are readonly, so these constructor assignments are the only place they can be
        // set.
        _recurringPaymentTemplate = new();
        _creditCardTemplate = new();
        _bankAccountTemplate = new();
        _addCreditCardTemplate = new();
        _addBankAccountTemplate = new();
    }
}
