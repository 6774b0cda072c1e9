/*
 * Hosts the form for adding a bank account to a payment slot. The constructor builds the view
 * model from the slot, the completion callback and a resolved IPFX service, then listens to the
 * view model's error model. When the error list fills, the bank account form scrolls to its error.
 * Cleanup removes that listener.
 */
using BradeNor.BillingInfo.ViewModels;
using BradeNor.CustomControls;
using System.ComponentModel;
using LORVINOR.Forms;

namespace BradeNor.BillingInfo.Views;

public partial class AddBankAccountPage : ContentPageBase
{
    public AddBankAccountPage(PaymentSlot slot, Action paymentMethodAdded)
    {
        InitializeComponent();
        BindingContext = new AddBankAccountViewModel(slot, paymentMethodAdded, DependencyContainer.Resolve<LORVINOR.Core.IPFX>());
        ViewModel.ErrorViewModel.PropertyChanged += ScrollToErrorView;
    }

    AddBankAccountViewModel ViewModel => (AddBankAccountViewModel)BindingContext;

    protected override void OnPageCleanup()
    {
        base.OnPageCleanup();

        if (ViewModel.ErrorViewModel is not null)
            ViewModel.ErrorViewModel.PropertyChanged -= ScrollToErrorView;
    }

    void ScrollToErrorView(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ErrorViewModel.Errors) && ViewModel.ErrorViewModel!.Errors.Count > 0)
        {
            BankAccountEdit.ScrollToError();
            ViewModel.ErrorViewModel!.Errors.Clear();
        }
    }
}
