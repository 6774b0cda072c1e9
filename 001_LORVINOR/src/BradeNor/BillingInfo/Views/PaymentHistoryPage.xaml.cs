/*
 * Payment history page whose view model gets its constructor arguments from the app's service
 * provider; ShowYearSelector focuses the YearPicker from the markup.
 */
using LORVINOR.Forms;

namespace BradeNor.BillingInfo.Views;

public partial class PaymentHistoryPage : ContentPageBase
{
    public PaymentHistoryPage()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<BradeNor.BillingInfo.ViewModels.PaymentHistoryViewModel>(MauiProgram.Services);
    }

    /// <summary>
    /// The cast assumes BindingContext is still the view model set in the constructor.
    /// </summary>
    void OnYearSelected(object sender, EventArgs e) =>
        ((BradeNor.BillingInfo.ViewModels.PaymentHistoryViewModel)BindingContext).SelectYearCommand.Execute(null);

    public void ShowYearSelector()
    {
        YearPicker.Focus();
    }
}
