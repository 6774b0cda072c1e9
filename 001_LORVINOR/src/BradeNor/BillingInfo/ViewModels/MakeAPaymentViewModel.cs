/*
 * Drives a make-a-payment screen built on DXBaseEditCardViewModel. It defines the card type and
 * amount fields, loads payment document metadata for the slot when the page appears, and converts
 * the typed amount into whole cents for the payment sleeve. Errors go to either the bottom label
 * or the main error area. After a payment it builds the localized success message and passes it,
 * with the recurring choice, to the callback. Analytics are recorded differently for success,
 * missing-information errors and other API errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;
using LORVINOR.Forms.DX;
using LORVINOR.Models.DTO.PFX.CdeService;
using BradeNor.BillingInfo.Models;
using BradeNor.DX.BillingInfo.Models;
using BradeNor.Extensions;
using BradeNor.GraphQL.Services;

namespace BradeNor.BillingInfo.ViewModels
{
    public partial class MakeAPaymentViewModel : DXBaseEditCardViewModel
    {
        /// <summary>
        /// Reads the sleeve's total payment error flag on each access; the cast throws
        /// InvalidCastException if the sleeve is of another type.
        /// </summary>
        private bool HasTotalPaymentError => ((MakeAPaymentPaymentViewModel)DocumentViewModel.SleevePayment)
            .IsTotalPaymentError;

        private bool _setAsRecurringPaymentMethod;
        private List<InvoiceItem> _invoices;
        private readonly IFeatureAvailability _featureAvailability;
        private bool _isCountrySpecific;
        private readonly IDialogService _dialogService;
        private readonly IOverdueBalanceManager _overdueBalanceManager;
        private readonly Action _switchToBillingInfoAction;
        private readonly Action<string, bool> _onPaidSuccessfully;
        private readonly PfxPaymentMethod _recurringPaymentMethod;
        private string _recurringCheckBoxText;
        private PaymentSlot _paymentSlot;
        private DXDocumentViewModel _documentViewModel;
        private readonly bool _isOverdueFlow;
        private bool _isTermsApproved;
        private bool _termsApprovementError;
        private bool _isBottomLabelErrorVisible;
        private string _bottomLabelErrorText;
        private bool _isMainErrorVisible;
        private string _mainErrorText;

        public bool IsBillingInfoAvailable => _featureAvailability.IsBillingInfoSectionAvailable;
        public bool IsLinkToMemberContractVisible => _featureAvailability.IsLinkToMemberContractVisible;

        /// <summary>
        /// Write-only; the field it sets chooses the success message in OnPaidHandle.
        /// </summary>
        public bool SetAsRecurringPaymentMethod
        {
            set => _setAsRecurringPaymentMethod = value;
        }

        public bool IsCountrySpecific
        {
            set => _isCountrySpecific = value;
        }

        public List<InvoiceItem> Invoices
        {
            set => _invoices = value;
        }

        public bool IsTermsApproved
        {
            get => _isTermsApproved;
            set => SetPropertyChanged(ref _isTermsApproved, value);
        }

        public bool TermsApprovementError
        {
            get => _termsApprovementError;
            set => SetPropertyChanged(ref _termsApprovementError, value);
        }

        public string RecurringCheckBoxText
        {
            set => _recurringCheckBoxText = value;
        }

        /// <summary>
        /// Replaces the base field set with just card type and payment amount, each checked by its
        /// own validator.
        /// </summary>
        protected override void SetRequiredFields()
        {
            CardType = new DXEntryWithErrorViewModel<string>(new CardTypeValidator());
            Amount = new DXEntryWithErrorViewModel<decimal?>(new PaymentAmountValidator());
        }

        public bool IsBottomLabelErrorVisible
        {
            get => _isBottomLabelErrorVisible;
            set => SetPropertyChanged(ref _isBottomLabelErrorVisible, value);
        }

        public string BottomLabelErrorText
        {
            get => _bottomLabelErrorText;
            set => SetPropertyChanged(ref _bottomLabelErrorText, value);
        }

        public bool IsMainErrorVisible
        {
            get => _isMainErrorVisible;
            set => SetPropertyChanged(ref _isMainErrorVisible, value);
        }

        public string MainErrorText
        {
            get => _mainErrorText;
            set => SetPropertyChanged(ref _mainErrorText, value);
        }

        protected override void PaymentInit()
        {
            MakeAPaymentPaymentViewModel sleeve = (MakeAPaymentPaymentViewModel)DocumentViewModel.SleevePayment;

            sleeve.PageAppearingCommand = new BaseCommandWithParameter((param) =>
            {
            });
        }

        public ICommand BillingInfoCommand { get; }

        public ICommand SubmitCommand { get; }

        public ICommand SetAsRecurringPaymentMethodCommand { get; }

        public ICommand OpenMemberContractCommand { get; }

        public override async void PageAppearing()
        {
            base.PageAppearing();

            // Because the method is async void, the caller that raises the page appearing event
            // does not wait for the metadata to load.
            var cdeServiceClient = PFXGraphQL.Instance.GetCdeServiceClient((FormsApp)Application.Current).Result;
            // Metadata is loaded for the payment slot's id, so _paymentSlot must be set before the
            // page appears.
            _documentViewModel =
                await cdeServiceClient.GetNativePaymentMetadata(_paymentSlot.SlotID, (object)this, false);
        }

        /// <summary>
        /// Clears both error areas, so a new attempt starts with no message showing in whichever
        /// area SetErrorText used before.
        /// </summary>
        private void ResetErrors()
        {
            IsBottomLabelErrorVisible = false;
            BottomLabelErrorText = null;
            IsMainErrorVisible = false;
            MainErrorText = null;
        }

        private void SetAsRecurringPaymentMethodHandler()
        {
            // With no stored recurring method, the current recurring choice is left as it is.
            if (_recurringPaymentMethod != null)
            {
                SetAsRecurringPaymentMethod = _recurringPaymentMethod.IsRecurring;
            }
        }

        private void OnPaidHandle(PfxPaymentResponse response)
        {
            // The amount string from the response is used as returned, with no formatting here.
            string formattedAmount = response.Amount;
            IsTermsApproved = true;

            // The recurring flag picks one of two localized messages, and both embed the formatted
            // amount.
            string successMessage = _setAsRecurringPaymentMethod
                ? LocalizedString.Make(LocalizableStrings.Payments.PaymentSubmittedRecurring_TXT, formattedAmount)
                : LocalizedString.Make(LocalizableStrings.Payments.PaymentSubmitted_TXT, formattedAmount);
            _onPaidSuccessfully(successMessage, _setAsRecurringPaymentMethod);
        }

        private void PrepareForPayment()
        {
            MakeAPaymentPaymentViewModel paymentViewModel =
                (MakeAPaymentPaymentViewModel)DocumentViewModel.SleevePayment;

            decimal enteredPaymentAmount;
            // If parsing fails, TryParse leaves the amount at 0, so 0 cents is passed on; for
            // example, "12.345" becomes 1234.5 and the int cast truncates it to 1234.
            decimal.TryParse(Amount.Entry.Value, out enteredPaymentAmount);
            enteredPaymentAmount *= 100;
            int intPaymentAmount = (int)enteredPaymentAmount;
            paymentViewModel.ParsePaymentAmount = intPaymentAmount;

            // Runs the sleeve's keyboard input command so that it processes the new amount as if
            // it had been typed.
            paymentViewModel.KeyboardInputChangedCommand.Execute(paymentViewModel);
        }

        private void SetErrorText(string errorText)
        {
            // A total payment error on the sleeve puts the text under the amount; any other error
            // goes to the main error area.
            if (HasTotalPaymentError)
            {
                IsBottomLabelErrorVisible = true;
                BottomLabelErrorText = errorText;
            }
            else
            {
                IsMainErrorVisible = true;
                MainErrorText = errorText;
            }
        }

        private void TrackPaymentResult(PFXServicesResponse<PfxPaymentResponse> result)
        {
            var analyticsProperties = new AnalyticsProperties();

            // Success records card type, amount and a fixed status, while failures go to
            // AddApiErrorParameters, which may record nothing.
            if (result.Status == ServiceResultStatus.Success)
            {
                analyticsProperties["payment_method"] = CardType.Value;
                analyticsProperties["amount"] = Amount.Value;
                analyticsProperties["status"] = "Success";

                RecordPaymentResult(analyticsProperties);
            }
            else
            {
                AddApiErrorParameters(result, analyticsProperties);
            }
        }

        private void AddApiErrorParameters(PFXServicesResponse<PfxPaymentResponse> result,
            AnalyticsProperties analyticsProperties)
        {
            // The property pattern goes on only when result is not null and carries an Error;
            // otherwise no event is recorded.
            if (result is { Error: not null })
            {
                // For this code, error value names are upper-cased and joined into the status; for
                // example, the names cvv and zip give "CVV, ZIP".
                if (result.Error.ErrorCode == "412")
                {
                    // Track error if missing required information
                    var values = result.Error.ErrorValues.Select(x => x.Name.ToUpper()).ToList();

                    if (values.Count > 0 && CardType != null)
                    {
                        string stringValues = String.Join(", ", values.ToArray());

                        analyticsProperties["payment_method"] = CardType.Value;
                        analyticsProperties["amount"] = Amount.Value;
                        analyticsProperties["status"] = stringValues;

                        RecordPaymentResult(analyticsProperties);
                    }
                    else
                    {
                        // With no names or no CardType, the event is still recorded, but with no
                        // properties set.
                        RecordPaymentResult(analyticsProperties);
                    }
                }
                else
                {
                    // Other codes record the code and the list of UI errors, and nothing at all
                    // when that list is empty.
                    var uiErrors = result.Error.ErrorValues.Select(x => x.UiError).ToList();

                    if (uiErrors.Count > 0)
                    {
                        analyticsProperties["api_error_code"] = result.Error.ErrorCode;
                        analyticsProperties["error_details"] = uiErrors;
                        RecordPaymentResult(analyticsProperties);
                    }
                }
            }
        }
    }
}
