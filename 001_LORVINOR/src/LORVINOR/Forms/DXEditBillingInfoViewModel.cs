/*
 * Extends the card form with a bank-account form and saves whichever payment method is chosen to
 * the customer's billing record. PaymentInit reads stored preferences and the available payment
 * adapters to choose the account type, which payment options are visible and the default tab. The
 * bank inputs use the same pattern as the card inputs: each setter re-validates once its error is
 * non-null. When the page appears, it sets idle tracking, logs analytics and reloads the wallet's
 * card and bank lists. SaveBillingHandle checks the bank fields, builds the billing and payment
 * objects, sends them with AddCustomerPayment, and runs SaveCommand only on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using LORVINOR;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.CdeService;
using Serilog;
using LORVINOR.Forms;
using LORVINOR.Tools;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;

namespace LORVINOR.Forms
{
    public partial class DXEditBillingInfoViewModel : BaseEditCardViewModel
    {
        #region --- Dependency Services ---

        /// <summary>
        /// Idle-activity tracking is turned off while the current intent is one of these three.
        /// </summary>
        private readonly LORVINOR.Core.IntentTypes[] IntentsBlackList = new[]
        {
            LORVINOR.Core.IntentTypes.EditCurrentOrder,
            LORVINOR.Core.IntentTypes.EditHistoryOrder,
            LORVINOR.Core.IntentTypes.None
        };

        private readonly IKeyboardHelperService _keyboardHelperService;
        private readonly IPFX _pfxService;
        private readonly BradeNor.IDialogService _dialogService;

        #endregion // --- Dependency Services ---

        #region --- Bank fields ---

        /// <summary>
        /// Passed with the selected account type to GetMappingValue to get the account type value
        /// that is sent.
        /// </summary>
        public List<string> AccountTypeSource { get; }
        private bool _isVisibleBankLayout;

        private string _firstNameBank;
        private string _lastNameBank;
        private string _accountType;
        private string _routingNumber;
        private string _accountNumber;
        private string _verifyAccountNumber;

        private string _firstNameBankError;
        private string _lastNameBankError;
        private string _accountTypeError;
        private string _routingNumberError;
        private string _accountNumberError;
        private string _verifyAccountNumberError;

        #endregion // --- Bank fields ---

        private bool _isVisibleCardPayment;
        private bool _isVisibleBankPayment;

        /// <summary>
        /// Drives IsCardPaymentSelected and IsBankPaymentSelected, and decides which payment branch
        /// SaveBillingHandle builds.
        /// </summary>
        private LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod _currentPaymentMethod;

        /// <summary>
        /// Valid account type choices; PaymentInit falls back to the first entry, which is null if
        /// the array is empty.
        /// </summary>
        private readonly string[] AccountTypes;
        private Action<bool> _saveDataHandle;

        /// <summary>
        /// Write-only; all handling of a new method is delegated to SetPayment.
        /// </summary>
        public LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod CurrentPaymentMethod
        {
            set => SetPayment(value);
        }

        public bool IsCardPaymentSelected => _currentPaymentMethod == LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.Card;

        public bool IsBankPaymentSelected => _currentPaymentMethod == LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.BankAccount;

        /// <summary>
        /// Skips the notification when the value is unchanged.
        /// </summary>
        public bool IsVisibleBankLayout
        {
            set
            {
                if (value == _isVisibleBankLayout)
                    return;
                _isVisibleBankLayout = value;
                RaisePropertyChanged();
            }
        }

        #region --- Bank Properties ---
        // -------------------- Check for empty value ---------------------

        public string FirstNameBank
        {
            // As with the card fields, validation starts only after the bank error has left its
            // initial null state.
            set
            {
                _firstNameBank = value;
                if (_firstNameBankError != null)
                   ValidateFirstNameBank();
            }
        }

        public string LastNameBank
        {
            set
            {
                _lastNameBank = value;
                if (_lastNameBankError != null)
                    ValidateLastNameBank();
            }
        }

        public string AccountType
        {
            set
            {
                _accountType = value;
                if (_accountTypeError != null)
                   ValidateAccountType();
            }
        }

        public string RoutingNumber
        {
            set
            {
                _routingNumber = value;
                if (_routingNumberError != null)
                    ValidateRoutingNumber();
            }
        }

        public string AccountNumber
        {
            set
            {
                _accountNumber = value;
                if (_accountNumberError != null)
                   ValidateAccountNumber();
            }
        }

        public string VerifyAccountNumber
        {
            set
            {
                _verifyAccountNumber = value;
                if (_verifyAccountNumberError != null)
                   ValidateVerifyAccountNumber();
            }
        }

        // -------------------- /Check for empty value ---------------------

        public string FirstNameBankError
        {
            // The bank error strings also start as null, and SaveBillingHandle treats null as a
            // failure because it compares them with string.Empty.
            set => SetProperty(ref _firstNameBankError, value, nameof(FirstNameBankError));
        }

        public string LastNameBankError
        {
            set => SetProperty(ref _lastNameBankError, value, nameof(LastNameBankError));
        }

        public string AccountTypeError
        {
            set => SetProperty(ref _accountTypeError, value, nameof(AccountTypeError));
        }

        public string RoutingNumberError
        {
            set => SetProperty(ref _routingNumberError, value, nameof(RoutingNumberError));
        }

        public string AccountNumberError
        {
            set => SetProperty(ref _accountNumberError, value, nameof(AccountNumberError));
        }

        public string VerifyAccountNumberError
        {
            set => SetProperty(ref _verifyAccountNumberError, value, nameof(VerifyAccountNumberError));
        }

        #endregion // --- Bank Properties ---

        #region --- Payment Type ---
        /// <summary>
        /// Must run before saving, because it sets the account type and the visibility flags that
        /// SaveBillingHandle checks.
        /// </summary>
        protected override void PaymentInit()
        {
            var preferences = Core.ServiceContainer.Resolve<IPFPreferences>();
            #region Choosing checking/savings

            // A stored account type is used only if it is one of AccountTypes; otherwise, or when
            // none is stored, the first entry is used.
            if (preferences.AccountType == null)
                AccountType = AccountTypes.FirstOrDefault();
            else
                AccountType = AccountTypes.Contains(preferences.AccountType) ? preferences.AccountType :
                    AccountTypes.FirstOrDefault();

            #endregion // Choosing checking/savings

            #region Choosing Payment Method

            // Reset switches to receive updates
            IsVisibleBankPayment = IsVisibleCardPayment = false;

            // Card visibility wins if any method uses DejavooGpu: card is shown and bank hidden.
            // Otherwise DejavooBio shows bank and hides card. With neither adapter, both stay
            // hidden. The bank tab is the default only when the preference is BankAccount and a
            // bank method is available; in every other case the default is Card.
            var paymentMethods = _pfxService.CurrentBffBilling.AvailablePaymentMethods;

            // Visibility Show/Hide Bank/Card payment method options
            if (paymentMethods.Any(x => x.TransactionAdapter == AdapterType.DejavooGpu))
                IsVisibleBankPayment = !(IsVisibleCardPayment = true);
            else if (paymentMethods.Any(x => x.TransactionAdapter == AdapterType.DejavooBio))
                IsVisibleCardPayment = !(IsVisibleBankPayment = true);

            // Set default selected tab (Bank or Card)
            CurrentPaymentMethod =
                preferences.PaymentMethod == LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.BankAccount &&
                paymentMethods.Any(x => x.PaymentMethod == LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.BankAccount)
                    ? LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.BankAccount
                    : LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.Card;

            #endregion
        }

        #endregion // --- Payment Type ---

        /// <summary>
        /// async void, so callers cannot await the list reloads, and the card list finishes loading
        /// before the bank list starts.
        /// </summary>
        public override async void PageAppearing()
        {
            // For example, an EditCurrentOrder intent turns idle tracking off, and any intent not
            // in the list turns it on.
            ActivityTracker.IsIdleActivated = !IntentsBlackList.Any(x => x == CurrentIntentType);

            BradeNor.Analytics.EventTopic = BradeNor.Analytics.Events.Topics.Settings.PROFILE;
            BradeNor.Analytics.TrackPage();
            // The topic is set only for this TrackPage call and then cleared so later events do
            // not carry it.
            BradeNor.Analytics.EventTopic = "";   // clear it
            CrashReporting.LogPage(GetType().Name);

            await GetWalletViewModel().CreditCardVM.GetCreditCardListAsync();
            await GetWalletViewModel().BankAccountVM.GetBankAccountListAsync();
        }

        #region Different Commands

        #region --- SaveBilling command (any additional handle BEFORE SaveCommand event) ---

        /// <summary>
        /// Each read of this property creates a new Command that calls SaveBillingHandle.
        /// </summary>
        public ICommand SaveBillingCommand => new Command(() => SaveBillingHandle());

        /// <summary>
        /// Runs the SaveCommand with a null parameter; SaveBillingHandle calls this only after the
        /// server reports success.
        /// </summary>
        public void NotifySaveCommand()
        {
            SaveCommand.Execute(null);
        }

        public ICommand BackCommand => new Command(() => { Back(); });

        public ICommand SetPaymentBankCommand => new Command(() => SetPaymentBank());

        public ICommand SetPaymentCreditCardCommand => new Command(() => SetPaymentCreditCard());

        public ICommand ValidateFirstNameBankCommand => new Command(() => ValidateFirstNameBank());

        public ICommand ValidateLastNameBankCommand => new Command(() => ValidateLastNameBank());

        public ICommand ValidateAccountTypeCommand => new Command(() => ValidateAccountType());

        public ICommand ValidateRoutingNumberCommand => new Command(() => ValidateRoutingNumber());

        public ICommand ValidateAccountNumberCommand => new Command(() => ValidateAccountNumber());

        public ICommand ValidateVerifyAccountNumberCommand => new Command(() => ValidateVerifyAccountNumber());

        /// <summary>
        /// Reads the service's connection state each time it is accessed.
        /// </summary>
        public bool CheckConnection => _pfxService.IsConnected;

        /// <summary>
        /// Blocks the save with a dialog only for the bank path. Each bank field must be non-empty,
        /// and each validated field's error must be exactly empty. Account type is checked only for
        /// being non-empty, and the card fields are not checked in this method.
        /// </summary>
        private async void SaveBillingHandle()
        {
            // Check all entries not empty and entry values are valid
            if (_isVisibleBankLayout && _currentPaymentMethod == LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.BankAccount)
                if (string.IsNullOrEmpty(_firstNameBank) || _firstNameBankError != string.Empty ||
                    string.IsNullOrEmpty(_lastNameBank) || _lastNameBankError != string.Empty ||
                    string.IsNullOrEmpty(_accountType) ||
                    string.IsNullOrEmpty(_routingNumber) || _routingNumberError != string.Empty ||
                    string.IsNullOrEmpty(_accountNumber) || _accountNumberError != string.Empty ||
                    string.IsNullOrEmpty(_verifyAccountNumber) || _verifyAccountNumberError != string.Empty)
                {
                    // The dialog is awaited and the method then returns, so nothing is sent.
                    await GetViewModel().DialogService.ShowConfirmAsync(AppResources.Title_FormError,
                        AppResources.Message_RequiredFormFields,
                        AppResources.Ok, null);
                    return;
                }

            // Not awaited, so building and sending the payment starts without waiting for the
            // keyboard to close.
            _keyboardHelperService.HideKeyboardAsync();

            // Fills BillingData from the card name and postal code plus the email and phone
            // already stored, and chooses PaymentData with the same card-or-bank condition as the
            // block below.
            var billingInfo = new BffBillingInformation()
            {
                BillingData = new BillingInformation()
                {
                    FirstName = _firstNameCard,
                    LastName = _lastNameCard,
                    PostalCode = _cardPostalCode,
                    Email = _pfxService.CurrentBffBilling.BillingData.Email,
                    PhoneNumber = _pfxService.CurrentBffBilling.BillingData.PhoneNumber
                },
                PaymentData = _isVisibleCardPayment && _currentPaymentMethod == LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.Card ? new Payment()
                {
                    CardExpiryDate = _expires,
                    CardNumber = _numberCard.SpacesRemoved(),
                    CardSecurityCode = _securityCode,
                    PaymentMethod = LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.Card
                } : new Payment()
                {
                    PaymentMethod = LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.BankAccount,
                    FirstName = _firstNameBank,
                    LastName = _lastNameBank,
                    AccountType = _pfxService.GetMappingValue(AccountTypeSource, _accountType),
                    RoutingNumber = _routingNumber,
                    AccountNumber = _accountNumber
                }
            };

            // A second Payment built from the same condition; this one is attached to BillingData
            // and sent in the request.
            var payment = new Payment();
            // The card is sent only while its option is visible and its tab is selected.
            if (_isVisibleCardPayment && _currentPaymentMethod == LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.Card)
            {
                // Card path: the number is sent with spaces removed, and the expiry is the MMYY
                // string last built by ValidateExpires.
                payment.PaymentMethod = LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.Card;
                payment.CardExpiryDate = _expires;
                payment.CardNumber = _numberCard.SpacesRemoved();
                payment.CardSecurityCode = _securityCode;
                billingInfo.BillingData.FirstName = _firstNameCard;
                billingInfo.BillingData.LastName = _lastNameCard;
                billingInfo.BillingData.PostalCode = _cardPostalCode;
            }
            else
            {
                // Every case that is not the visible, selected card path takes this bank branch,
                // including when the card option is hidden.
                payment.PaymentMethod = LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.BankAccount;
                payment.FirstName = _firstNameBank;
                payment.LastName = _lastNameBank;
                payment.AccountType = _pfxService.GetMappingValue(AccountTypeSource, _accountType);
                payment.RoutingNumber = _routingNumber;
                payment.AccountNumber = _accountNumber;
            }

            // Reassign new secure fields
            billingInfo.BillingData.PaymentData = payment;

            // Only the slot matching payment.PaymentMethod gets the payment and the other is null.
            // On failure the method ends without any message or SaveCommand.
            if ((await _pfxService.BffRepository.AddCustomerPayment(HomePageViewModel.CustomerGuid, new BffPaymentInformation() { PaymentMethods = new BffPaymentMethods() { PaymentMethod = payment.PaymentMethod, BillingInformation = billingInfo.BillingData, BankPayment = payment.PaymentMethod == LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.BankAccount ? payment : null, CardPayment = payment.PaymentMethod == LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.Card ? payment : null } })).IsSuccess)
                NotifySaveCommand();
        }

        #endregion // --- SaveBilling command (any additional handle BEFORE SaveCommand event) ---

        #endregion
    }
}
