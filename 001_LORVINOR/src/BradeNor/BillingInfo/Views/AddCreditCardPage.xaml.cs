/*
 * Hosts a form that adds either a card or a bank account to a payment slot. The constructor gives
 * the view model direct references to the page's controls and subscribes to error changes; the
 * card edit view is passed as both CreditCardView and CreditCardForm. Cleanup unsubscribes.
 */
using BradeNor.BillingInfo.ViewModels;
using BradeNor.CustomControls;
using System.ComponentModel;
using LORVINOR.Forms;

namespace BradeNor.BillingInfo.Views;

public partial class AddCreditCardPage : ContentPageBase
{
    /// <summary>
    /// Adds a card (or a bank account, which the page offers too) in the slot.
    /// </summary>
    public AddCreditCardPage(PaymentSlot slot, Action paymentMethodAdded)
    {
        InitializeComponent();
        BindingContext = new AddCreditCardViewModel(slot, paymentMethodAdded, DependencyContainer.Resolve<LORVINOR.Core.IPFX>())
        {
            SelectPaymentMethodView = SelectPaymentMethodView,
            CreditCardView = CreditCardEditView,
            BankAccountView = BankAccountView,
            MainError = MainError,
            MainErrorSeparator = MainErrorSeparator,
            ScrollView = ScrollView,
            CreditCardForm = CreditCardEditView,
        };
        ViewModel.ErrorViewModel.PropertyChanged += ScrollToErrorView;
    }

    /// <summary>
    /// Casts BindingContext on every access, so giving the page a context of another type makes
    /// this throw InvalidCastException.
    /// </summary>
    AddCreditCardViewModel ViewModel => (AddCreditCardViewModel)BindingContext;

    protected override async void OnAppearing()
    {
        base.OnAppearing();            
    }
    

    protected override void OnPageCleanup()
    {
        base.OnPageCleanup();

        if (ViewModel.ErrorViewModel is not null)
        {
            ViewModel.ErrorViewModel.PropertyChanged -= ScrollToErrorView;
        }
    }

    void ScrollToErrorView(object? sender, PropertyChangedEventArgs e)
    {
        // Acts only when Errors changes and holds at least one entry. It scrolls the form that
        // matches IsCreditCardSelected, then empties the list.
        if (e.PropertyName == nameof(ErrorViewModel.Errors) && ViewModel.ErrorViewModel!.Errors.Count > 0)
        {
            if (ViewModel.IsCreditCardSelected)
            {
                CreditCardEditView.ScrollToError();
            }
            else
            {
                BankAccountEdit.ScrollToError();
            }
            
            ViewModel.ErrorViewModel!.Errors.Clear();
        }
    }
}
