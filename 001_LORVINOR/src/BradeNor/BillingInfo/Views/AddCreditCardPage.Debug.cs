/*
 * Builds the add-card page around a given view model and hands it the page's views before binding
 * to it.
 */
using BradeNor.BillingInfo.ViewModels;

namespace BradeNor.BillingInfo.Views;

public partial class AddCreditCardPage
{
    /// <summary>
    /// Adds a card with the view model given (the billing debug page's).
    /// </summary>
    public AddCreditCardPage(AddCreditCardViewModel viewModel)
    {
        InitializeComponent();
        viewModel.SelectPaymentMethodView = SelectPaymentMethodView;
        viewModel.CreditCardView = CreditCardEditView;
        viewModel.BankAccountView = BankAccountView;
        viewModel.MainError = MainError;
        viewModel.MainErrorSeparator = MainErrorSeparator;
        viewModel.ScrollView = ScrollView;
        // The card edit view serves as both the card view and the card form.
        viewModel.CreditCardForm = CreditCardEditView;
        BindingContext = viewModel;
        // From here on, property changes on the error view model scroll the page to the error.
        ViewModel.ErrorViewModel.PropertyChanged += ScrollToErrorView;
    }
}
