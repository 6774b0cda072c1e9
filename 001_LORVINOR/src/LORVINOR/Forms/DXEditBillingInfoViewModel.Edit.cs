/*
 * Edit-billing view model that sets up the account-type choices, the wallet of methods on file and
 * the save command, and holds the check for each bank field. Each Validate method writes an error
 * text that is empty when the value passes, so an empty error means valid. Choosing card or bank
 * goes through CurrentPaymentMethod, while SetPayment writes the field directly and raises both
 * selection properties. The wallet fetches the member's payment methods from the backend and keeps
 * the card and bank entries as text.
 */
using System.Windows.Input;
using BradeNor.BillingInfo;
using LORVINOR.Forms.BillingInfo.Extensions;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.CdeService;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The member's payment method at the billing service, entered anew: a card or a bank account,
    /// whichever the club takes.
    /// </summary>
    public partial class DXEditBillingInfoViewModel
    {
        /// <summary>
        /// Callback from the opening page; it may be null, since it is invoked with ?.
        /// </summary>
        readonly Action _saved;
        /// <summary>
        /// Created in the constructor from the same backend service and exposed unchanged through
        /// Wallet.
        /// </summary>
        readonly WalletViewModel _wallet;

        /// <summary>
        /// The member's billing (CurrentBffBilling) must have been read; saved runs once the backend
        /// has taken the method.
        /// </summary>
        public DXEditBillingInfoViewModel(IPFX pfxService, BradeNor.IDialogService dialogService, IKeyboardHelperService keyboardHelperService, Action saved)
        {
            _pfxService = pfxService;
            _dialogService = dialogService;
            _keyboardHelperService = keyboardHelperService;
            _saved = saved;
            _wallet = new WalletViewModel(pfxService);
            // AccountTypes holds the checking and saving texts; AccountTypeSource is a separate
            // list copied from it.
            AccountTypes = [BradeNor.Resources.Strings.CheckingText, BradeNor.Resources.Strings.SavingText];
            AccountTypeSource = AccountTypes.ToList();
            // Starts the pop first, then runs saved. The pop is not awaited, so saved runs while
            // the page may still be closing.
            SaveCommand = new Command(() => { Back(); _saved?.Invoke(); });
            PaymentInit();
        }

        public IntentTypes CurrentIntentType { get; set; }

        public bool IsVisibleCardPayment
        {
            get => _isVisibleCardPayment;
            set => SetProperty(ref _isVisibleCardPayment, value);
        }

        public bool IsVisibleBankPayment
        {
            get => _isVisibleBankPayment;
            set => SetProperty(ref _isVisibleBankPayment, value);
        }

        /// <summary>
        /// Closes the page and tells the page that opened it; SaveBillingCommand runs it once the
        /// backend has taken the method.
        /// </summary>
        public ICommand SaveCommand { get; }

        public WalletViewModel Wallet => _wallet;

        /// <summary>
        /// Private accessors that return the stored dialog service, this instance and the wallet as
        /// they are.
        /// </summary>
        BradeNor.IDialogService DialogService => _dialogService;

        DXEditBillingInfoViewModel GetViewModel() => this;

        WalletViewModel GetWalletViewModel() => _wallet;

        void Back() => Shell.Current.Navigation.PopAsync();

        /// <summary>
        /// Sets the backing field without going through CurrentPaymentMethod, then raises both
        /// selection flags so the card and bank views update together.
        /// </summary>
        void SetPayment(LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod value)
        {
            _currentPaymentMethod = value;
            RaisePropertyChanged(nameof(IsCardPaymentSelected));
            RaisePropertyChanged(nameof(IsBankPaymentSelected));
        }

        void SetPaymentBank() => CurrentPaymentMethod = LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.BankAccount;

        void SetPaymentCreditCard() => CurrentPaymentMethod = LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.Card;

        /// <summary>
        /// Null, empty or whitespace gives the error text; anything else gives an empty string.
        /// </summary>
        static string Required(string value, string error) => string.IsNullOrWhiteSpace(value) ? error : string.Empty;

        void ValidateFirstNameBank() => FirstNameBankError = Required(_firstNameBank, AppResources.ErrorNameRequired);

        void ValidateLastNameBank() => LastNameBankError = Required(_lastNameBank, AppResources.ErrorNameRequired);

        /// <summary>
        /// The error shown for a missing account type is the account type label itself.
        /// </summary>
        void ValidateAccountType() => AccountTypeError = Required(_accountType, BradeNor.Resources.Strings.AccountTypeText);

        /// <summary>
        /// Makes a new validator for each check; the error is empty only when it reports the
        /// routing number valid.
        /// </summary>
        void ValidateRoutingNumber() => RoutingNumberError = new RoutingNumberValidator().Validate(_routingNumber).IsValid ? string.Empty : BradeNor.Resources.Strings.ErrorValidRoutingNumber;

        void ValidateAccountNumber() => AccountNumberError = new BankAccountNumberValidator().Validate(_accountNumber).IsValid ? string.Empty : BradeNor.Resources.Strings.Billing_InvalidAccountNumber;

        /// <summary>
        /// Plain string equality: "123" against "123 " fails. The check passes whenever both are
        /// the same, including both unset.
        /// </summary>
        void ValidateVerifyAccountNumber() => VerifyAccountNumberError = _verifyAccountNumber == _accountNumber ? string.Empty : BradeNor.Resources.Strings.Billing_InvalidAccountNumber;
    }

    /// <summary>
    /// The cards and bank accounts the member has on file, as the billing page names them.
    /// </summary>
    public class WalletViewModel : DX.NotifyPropertyChanged
    {
        /// <summary>
        /// Both lists start empty, so bindings see empty lists before any fetch.
        /// </summary>
        readonly IPFX _pfx;
        List<string> _creditCards = [];
        List<string> _bankAccounts = [];

        public WalletViewModel(IPFX pfx) => _pfx = pfx;

        /// <summary>
        /// Both return this instance, so card and bank bindings reach the same object.
        /// </summary>
        public WalletViewModel CreditCardVM => this;

        public WalletViewModel BankAccountVM => this;

        public List<string> CreditCards
        {
            get => _creditCards;
            private set => SetProperty(ref _creditCards, value);
        }

        public List<string> BankAccounts
        {
            get => _bankAccounts;
            private set => SetProperty(ref _bankAccounts, value);
        }

        public async Task GetCreditCardListAsync() => CreditCards = await OnFileAsync(PaymentMethodType.Card);

        public async Task GetBankAccountListAsync() => BankAccounts = await OnFileAsync(PaymentMethodType.Bank);

        /// <summary>
        /// Each call makes its own request, so loading cards and banks fetches twice. A failed
        /// response gives an empty list. Otherwise the recurring, backup and prepaid slots are
        /// checked in that order, empty slots are skipped, and each method of the requested type
        /// becomes its detail text. With a recurring card, a backup bank account and no prepaid
        /// method, the card list is [recurring details] and the bank list is [backup details].
        /// </summary>
        async Task<List<string>> OnFileAsync(PaymentMethodType type)
        {
            var response = await _pfx.GetPaymentMethodsAsync();
            if (!response.Ok)
                return [];
            return new[] { response.Result.Recurring, response.Result.Backup, response.Result.Prepaid }
                .Where(method => method?.PaymentMethodType == type)
                .Select(method => method.GetDetails())
                .ToList();
        }
    }
}
