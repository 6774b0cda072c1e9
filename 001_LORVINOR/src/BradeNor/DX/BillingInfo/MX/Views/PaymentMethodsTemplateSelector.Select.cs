using BradeNor.DX.BillingInfo.ZN.ViewModels;

namespace BradeNor.DX.BillingInfo.MX.Views;

public partial class PaymentMethodsTemplateSelector
{
    /// <summary>
    /// The recurring payment entry, a card or bank account on file, or the entry that adds a card or a bank account.
    /// </summary>
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item switch
    {
        RecurringPaymentViewModel => _recurringPaymentTemplate,
        ActivePaymentMethodViewModel { IsBankAccount: true } => _bankAccountTemplate,
        ActivePaymentMethodViewModel => _creditCardTemplate,
        AddPaymentMethodViewModel { IsBankAccount: true } => _addBankAccountTemplate,
        _ => _addCreditCardTemplate,
    };
}
