using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using BradeNor.BillingInfo.Views;
using BradeNor.Resources;

namespace BradeNor.BillingInfo.ViewModels;

public partial class BillingInfoAndBalanceViewModel
{
    bool _isPageLoading = true;

    public BillingInfoAndBalanceViewModel(IOverdueBalanceManager overdueBalanceManager, IPFX pfxService, IUserManager userManager,
        IAppConfiguration appConfiguration, IDialogService dialogService, IFeatureAvailability featureAvailability)
    {
        _overdueBalanceManager = overdueBalanceManager;
        _pfxService = pfxService;
        _userManager = userManager;
        _appConfiguration = appConfiguration;
        _dialogService = dialogService;
        _featureAvailability = featureAvailability;
        _isFirstAppearing = true;
        IsPaymentHistoryEnabled = true;

        // A new method goes in the recurring slot while none is on file, else in the backup slot.
        AddCreditCardCommand = new AsyncRelayCommand(() => PushAsync(new AddCreditCardPage(NewMethodSlot, Reload)));
        AddBankAccountCommand = new AsyncRelayCommand(() => PushAsync(new AddBankAccountPage(NewMethodSlot, Reload)));
        AddPrepaidPaymentCommand = new AsyncRelayCommand(() => PushAsync(new AddCreditCardPage(PaymentSlot.Prepaid, Reload)));
        OpenRecurringPaymentCommand = OpenBackupPaymentCommand = OpenPrepaidPaymentCommand =
            new AsyncRelayCommand<PaymentMethodItemViewModel>(item => PushAsync(new PaymentMethodPage(item, Reload)));
        MakePaymentCommand = new AsyncRelayCommand(() => PushAsync(new MakeAPaymentPage(
            new MakeAPaymentViewModel(_pfxService, _featureAvailability, _dialogService, _overdueBalanceManager, _recurringPaymentMethod, OnPaid))));
        OpenPaymentHistoryCommand = new AsyncRelayCommand(() => PushAsync(new PaymentHistoryPage()));
        BillingSummaryCommand = new AsyncRelayCommand(() => PushAsync(new BillingSummaryPage(_recurringPaymentMethod, IsPrepay)));
    }

    public bool IsPageLoading { get => _isPageLoading; set => SetPropertyChanged(ref _isPageLoading, value); }

    /// <summary>
    /// Whether this appearance of the page was already tracked as a screen view.
    /// </summary>
    public bool HasAlreadyTrackedScreenView { get; set; }

    PaymentSlot NewMethodSlot => _recurringPaymentMethod is null ? PaymentSlot.Recurring : PaymentSlot.Backup;

    static Task PushAsync(Page page) => Shell.Current.Navigation.PushAsync(page);

    /// <summary>
    /// Loads the page again, as on its first appearance, once a payment method has changed.
    /// </summary>
    void Reload()
    {
        _isFirstAppearing = true;
        PageAppearing();
    }

    /// <summary>
    /// The payment page gives way to the success page, whose closing loads the page again.
    /// </summary>
    void OnPaid(string successMessage, bool isRecurring) => MainThread.BeginInvokeOnMainThread(async () =>
    {
        await Shell.Current.Navigation.PopAsync();
        await PushAsync(new BradeNor.Features.BillingInfo.Views.BssSuccessPage(Strings.Billing_PaymentSuccessTitle, successMessage, Reload));
    });

    void ShowErrorMessage(string errorMessage) =>
        _ = _dialogService.ShowAlertAsync(Strings.MyBillingInfoAndBalance, errorMessage, Strings.OK, false, this);
}
