/*
 * Partial view model for adding a card or bank account. Its set-only properties write straight to
 * the visibility of named views. Choosing a payment method shows either the bank-account view or
 * the card view. Resetting the security code clears the card form's code and error, and restores
 * the explanation label to its localized text.
 */
using LORVINOR.Forms;

namespace BradeNor.BillingInfo.ViewModels
{
    public partial class AddCreditCardViewModel : AddPaymentBaseViewModel
    {
        public bool IsMetodSelectionAvailable
        {
            set => SelectPaymentMethodView.IsVisible = value;
        }

        public bool IsBankPaymentSelected
        {
            set => BankAccountView.IsVisible = value;
        }

        public bool IsCardPaymentSelected
        {
            set => CreditCardView.IsVisible = value;
        }

        public override bool IsMainErrorVisible
        {
            // MainError and its separator both take the value returned by the scroll helper. The
            // helper is given the requested flag and the error element, and is enabled only while
            // Appearing is true.
            set => MainError.IsVisible = MainErrorSeparator.IsVisible = ScrollView.ScrollToTopOrFirstVisibleElement(MainError, value, isEnabled: Appearing);
        }

        private void SelectPaymentHandler(PaymentMethod method)
        {
            // Any method other than Bank shows the card form, so exactly one of the two views is
            // made visible.
            IsBankPaymentSelected = method is PaymentMethod.Bank;
            IsCardPaymentSelected = method is not PaymentMethod.Bank;
        }

        protected override void ResetSecurityCode()
        {
            CreditCardForm.SecurityCode = null;
            CreditCardForm.SecurityCodeError = null;
            CreditCardForm.SecurityCodeExplanationLabel.Text = LocalizationService.Common["CVC_Error"];
        }
    }
}
