/*
 * Payment form for the make-a-payment page. The constructor sets up the amount entry and the
 * commands. SubmitAsync checks the form, asks the backend to charge the card, tracks the outcome
 * and hands a success on. Two validators supply the amount and card-type rules that the form's
 * entries use.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.CdeService;
using Strings = BradeNor.Resources.Strings;

namespace BradeNor.BillingInfo.ViewModels
{
    public partial class MakeAPaymentViewModel
    {
        public MakeAPaymentViewModel(IPFX pfxService, IFeatureAvailability featureAvailability, IDialogService dialogService, IOverdueBalanceManager overdueBalanceManager,
            PfxPaymentMethod recurringPaymentMethod, Action<string, bool> onPaidSuccessfully) : base(pfxService)
        {
            _featureAvailability = featureAvailability;
            _dialogService = dialogService;
            _overdueBalanceManager = overdueBalanceManager;
            _recurringPaymentMethod = recurringPaymentMethod;
            _onPaidSuccessfully = onPaidSuccessfully;
            _paymentSlot = PaymentSlot.Recurring;
            Amount.Entry.Placeholder = Strings.Billing_Amount;
            Amount.Entry.Keyboard = Keyboard.Numeric;
            SubmitCommand = new AsyncRelayCommand(SubmitAsync);
            SetAsRecurringPaymentMethodCommand = new RelayCommand(SetAsRecurringPaymentMethodHandler);
        }

        public DXEntryWithErrorViewModel<decimal?> Amount { get; private set; }

        public DXEntryWithErrorViewModel<string> CardType { get; private set; }

        DXDocumentViewModel DocumentViewModel => _documentViewModel;

        /// <summary>
        /// The amount, the card and the terms are checked; what fails shows its error. Then the
        /// backend charges the card, and says why when it refuses.
        /// </summary>
        async Task SubmitAsync()
        {
            ResetErrors();
            // Parsed with the invariant culture, so "12.50" gives 12.50 on any device; text that
            // does not parse, such as "abc", leaves Value null, and the amount rule then refuses
            // it.
            Amount.Value = decimal.TryParse(Amount.Entry.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out var amount) ? amount : null;
            // CardType takes its value from NumberCard, so the card-type rule checks what the card
            // number entry holds.
            CardType.Value = NumberCard.Value;
            TermsApprovementError = !_isTermsApproved;
            // The non-short-circuit & makes every field validate, so each failing entry shows its
            // error at once rather than only the first one.
            var isFormValid = RequiredFields.Aggregate(Amount.ValidateForm() & CardType.ValidateForm(), (valid, field) => field.ValidateForm() & valid);
            // A form that fails any check returns quietly, because the entries already show their
            // errors.
            if (!isFormValid || TermsApprovementError || DocumentViewModel is null)
                return;

            PrepareForPayment();
            if (HasTotalPaymentError)
            {
                SetErrorText(Strings.Billing_AmountOverBalance);
                return;
            }

            // amount is reached here only after the amount rule passed, so it is above zero.
            var result = await GetPaymentResult(new BffPayment(amount, CardPayload()) { CdeService = CdeServices });
            // Tracked before the success check, so refused payments are recorded too.
            TrackPaymentResult(result);
            if (!result.IsSuccess)
            {
                // The backend's own message becomes the form's error text.
                SetErrorText(result.Error?.Message);
                return;
            }

            OnPaidHandle(result.Data);
        }

        /// <summary>
        /// The backend charges the card.
        /// </summary>
        public virtual Task<PFXServicesResponse<PfxPaymentResponse>> GetPaymentResult(BffPayment bffPayment) =>
            PfxService.MakePaymentAsync(bffPayment.Amount, bffPayment.Card);

        /// <summary>
        /// The card the billing debug page pays with, and the card data service it makes the answer up on.
        /// </summary>
        public LORVINOR.Forms.BillingInfo.Models.Card CurrentCard { get; set; }

        public Features.Bss.Models.PFX.CdeService CdeServices { get; set; }

        void RecordPaymentResult(AnalyticsProperties analyticsProperties) =>
            Analytics.TrackEvent("payment_result", analyticsProperties);
    }

    /// <summary>
    /// An amount to pay: more than nothing.
    /// </summary>
    public class PaymentAmountValidator : ValidatableObject<decimal?>
    {
        public PaymentAmountValidator() =>
            AddRule(new PaymentAmountRule { ValidationMessage = Strings.Billing_EnterAmount });

        class PaymentAmountRule : IValidationRule<decimal?>
        {
            public string ValidationMessage { get; set; }

            /// <summary>
            /// A lifted comparison: null and 0 both fail, while 0.01 passes.
            /// </summary>
            public bool Check(decimal? value) => value > 0;
        }
    }

    /// <summary>
    /// A card of a type the club takes.
    /// </summary>
    public class CardTypeValidator : ValidatableObject<string>
    {
        public CardTypeValidator() =>
            AddRule(new CreditCardTypeRule(false) { ValidationMessage = Strings.Billing_CardTypeNotAccepted });
    }
}
