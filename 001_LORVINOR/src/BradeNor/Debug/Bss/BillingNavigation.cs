using BradeNor.BillingInfo.ViewModels;
using BradeNor.BillingInfo.Views;

namespace BradeNor.Debug.Bss;

public static class BillingNavigation
{
    /// <summary>
    /// Opens the billing page of the view model: a payment's or a card's.
    /// </summary>
    public static Task PushBillingAsync(this INavigation navigation, LORVINOR.Forms.ViewModelBase viewModel) => viewModel switch
    {
        MakeAPaymentViewModel payment => navigation.PushAsync(new MakeAPaymentPage(payment)),
        AddCreditCardViewModel card => navigation.PushAsync(new AddCreditCardPage(card)),
        _ => throw new ArgumentException($"No billing page shows {viewModel.GetType().Name}", nameof(viewModel))
    };
}
