using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using BradeNor.BillingInfo.Views;

namespace BradeNor.BillingInfo.ViewModels
{
    /// <summary>
    /// Puts a card or a bank account on file in a slot: the card's fields are checked as the card
    /// form checks them, the bank account's by its own fields' rules, then the backend takes it or
    /// says why not.
    /// </summary>
    public class AddPaymentBaseViewModel : BaseEditCardViewModel
    {
        const string TrackingScreen = "Add Payment Method";
        readonly PaymentSlot _slot;
        readonly Action _paymentMethodAdded;
        readonly IPFX _pfx;
        bool _isCreditCardSelected;
        string _mainErrorText;

        public AddPaymentBaseViewModel(PaymentSlot slot, bool isCreditCardSelected, Action paymentMethodAdded, IPFX pfx)
        {
            _slot = slot;
            _paymentMethodAdded = paymentMethodAdded;
            _pfx = pfx;
            _isCreditCardSelected = isCreditCardSelected;
            Title = slot.Title;
            SelectCreditCardCommand = new RelayCommand(() => IsCreditCardSelected = true);
            SelectBankAccountCommand = new RelayCommand(() => IsCreditCardSelected = false);
            SaveCommand = new AsyncRelayCommand(SaveAsync);
        }

        public ErrorViewModel ErrorViewModel { get; } = new();

        public BankAccountEditViewModel BankAccountEdit { get; } = new(isCountrySpecific: true, TrackingScreen);

        public bool IsCreditCardSelected
        {
            get => _isCreditCardSelected;
            set
            {
                SetProperty(ref _isCreditCardSelected, value);
                OnPropertyChanged(nameof(IsBankAccountSelected));
            }
        }

        public bool IsBankAccountSelected => !IsCreditCardSelected;

        public string MainErrorText
        {
            get => _mainErrorText;
            set
            {
                SetProperty(ref _mainErrorText, value);
                IsMainErrorVisible = !string.IsNullOrEmpty(value);
            }
        }

        /// <summary>
        /// Shows or hides the backend's error over the form.
        /// </summary>
        public virtual bool IsMainErrorVisible
        {
            set
            {
                if (MainError is not null)
                    MainError.IsVisible = value;
            }
        }

        /// <summary>
        /// The page's views the form shows and hides: its chooser of card or bank, its two forms, the
        /// backend's error with its separator, and the scroll view that holds them.
        /// </summary>
        public View SelectPaymentMethodView { protected get; set; }

        public View BankAccountView { protected get; set; }

        public View CreditCardView { protected get; set; }

        public View MainError { protected get; set; }

        public View MainErrorSeparator { protected get; set; }

        public ScrollView ScrollView { protected get; set; }

        public CreditCardEditView CreditCardForm { protected get; set; }

        /// <summary>
        /// Whether the page is on the screen.
        /// </summary>
        protected bool Appearing { get; private set; }

        public override void PageAppearing()
        {
            base.PageAppearing();
            Appearing = true;
        }

        public override void PageDisappearing()
        {
            base.PageDisappearing();
            Appearing = false;
        }

        public ICommand SelectCreditCardCommand { get; }

        public ICommand SelectBankAccountCommand { get; }

        public ICommand SaveCommand { get; }

        protected override void PaymentInit()
        {
        }

        /// <summary>
        /// After a failed attempt the security code is asked for again.
        /// </summary>
        protected virtual void ResetSecurityCode()
        {
            CardSecurityCode = null;
        }

        async Task SaveAsync()
        {
            MainErrorText = null;
            var errors = IsCreditCardSelected ? (ValidateCard() ? [] : CardErrors.Where(e => !string.IsNullOrEmpty(e)).ToList()) : BankAccountEdit.Validate();
            if (errors.Count > 0)
            {
                ErrorViewModel.Errors = new ObservableCollection<string>(errors);
                return;
            }

            var response = IsCreditCardSelected
                ? await _pfx.AddPaymentMethodAsync(_slot.SlotID, CardPayload(), null)
                : await _pfx.AddPaymentMethodAsync(_slot.SlotID, BankAccountEdit.Payload(), BankAccountEdit.RoutingNumber.Value);
            if (!response.IsSuccess)
            {
                MainErrorText = response.Error?.Message;
                ResetSecurityCode();
                return;
            }

            await Shell.Current.Navigation.PopAsync();
            _paymentMethodAdded?.Invoke();
        }
    }

    /// <summary>
    /// The errors a form found on its last check.
    /// </summary>
    public class ErrorViewModel : NotifyPropertyChanged
    {
        ObservableCollection<string> _errors = new();

        public ObservableCollection<string> Errors
        {
            get => _errors;
            set => SetProperty(ref _errors, value);
        }
    }
}
