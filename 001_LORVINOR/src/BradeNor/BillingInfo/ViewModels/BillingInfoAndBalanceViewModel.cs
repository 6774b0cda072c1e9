/*
 * Backs the billing info screen. On first appearance it starts four service requests at once, then
 * awaits them in stages: invoices, then overdue payments, then payment methods and the next
 * invoice. From the results it fills the invoice list, the balance fields, the payment-method
 * list, the alert pager and the next-bill text. SetAlerts runs last because it reads the first two
 * entries that SetPaymentMethods and SetPrepayPaymentMethods leave in the shared list. After a
 * payment, OnPaidSuccessfully fetches the payment methods again and RefreshDueBalance reloads
 * balances and alerts while the existing list stays in place.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms.BillingInfo.Models;
using LORVINOR.Models.DTO.PFX.CdeService;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using BradeNor.DX.BillingInfo.Models;

namespace BradeNor.BillingInfo.ViewModels;

public partial class BillingInfoAndBalanceViewModel : LORVINOR.Forms.ViewModelBase
{
    /// <summary>
    /// When false, PageAppearing returns at once; the first load clears it so that later
    /// appearances do not reload.
    /// </summary>
    private bool _isFirstAppearing;
    /// <summary>
    /// The recurring method last shown; SetPaymentMethods compares against it with == and skips the
    /// rebuild on a match.
    /// </summary>
    private PfxPaymentMethod _recurringPaymentMethod;
    /// <summary>
    /// Looked up once from the cached membership list and reused by later SetPrepayPaymentMethods
    /// calls.
    /// </summary>
    private BffMemberhipInfo _prepayMembershipInfo;
    /// <summary>
    /// The key that picks the prepay membership out of CachedBffMemberhipInfo.
    /// </summary>
    private string _membershipId;
    private decimal _totalBalance;
    private string _nextBill;
    private string _nextBillDueDate;
    private string _prepayMembershipExpirationDate;
    private bool _hasDueBalance;
    private bool _hasDraftPending;
    private bool _isPrepay;
    private bool _isPpuReimburseMembership;
    private bool _isPrepaidEmpty;
    private readonly IOverdueBalanceManager _overdueBalanceManager;
    private readonly IPFX _pfxService;
    private readonly IUserManager _userManager;
    private readonly IAppConfiguration _appConfiguration;
    private readonly INativeUIService _nativeUIService;
    private readonly IDialogService _dialogService;
    private readonly IFeatureAvailability _featureAvailability;
    private readonly IBillingServiceManager _billingServiceManager;
    /// <summary>
    /// Shared list: the two set methods fill it, and SetAlerts reads positions 0 and 1 as the
    /// primary and alternate methods.
    /// </summary>
    private readonly SmartObservableCollection<PaymentMethodItemViewModel> _paymentMethods = new();
    /// <summary>
    /// Cleared and refilled in place, so Invoices always exposes the same list instance.
    /// </summary>
    private readonly List<InvoiceItem> _invoices = [];
    private BillingAlertsViewModel _alertsViewModel;

    private ICommand AddCreditCardCommand { get; }

    private ICommand AddBankAccountCommand { get; }

    public ICommand AddPrepaidPaymentCommand { get; }

    private ICommand OpenRecurringPaymentCommand { get; }

    private ICommand OpenBackupPaymentCommand { get; }

    private ICommand OpenPrepaidPaymentCommand { get; }

    public ICommand MakePaymentCommand { get; }

    public ICommand BillingSummaryCommand { get; }

    public ICommand OpenPaymentHistoryCommand { get; }

    public decimal TotalBalance { get => _totalBalance; set => SetPropertyChanged(ref _totalBalance, value); }

    public string NextBill { get => _nextBill; set => SetPropertyChanged(ref _nextBill, value); }

    public string NextBillDueDate { get => _nextBillDueDate; set => SetPropertyChanged(ref _nextBillDueDate, value); }

    public string PrepayMembershipExpirationDate { get => _prepayMembershipExpirationDate; set => SetPropertyChanged(ref _prepayMembershipExpirationDate, value); }

    public bool HasDueBalance { get => _hasDueBalance; set => SetPropertyChanged(ref _hasDueBalance, value); }

    public bool HasDraftPending { get => _hasDraftPending; set => SetPropertyChanged(ref _hasDraftPending, value); }

    public bool IsPrepay { get => _isPrepay; set => SetPropertyChanged(ref _isPrepay, value); }

    public bool IsPpuReimburseMembership { get => _isPpuReimburseMembership; set => SetPropertyChanged(ref _isPpuReimburseMembership, value); }

    public bool IsPrepaidEmpty { get => _isPrepaidEmpty; set => SetPropertyChanged(ref _isPrepaidEmpty, value); }

    public bool IsPaymentHistoryEnabled { get; }

    public SmartObservableCollection<PaymentMethodItemViewModel> PaymentMethods => _paymentMethods;

    public List<InvoiceItem> Invoices => _invoices;

    public BillingAlertsViewModel AlertsViewModel
    {
        get => _alertsViewModel;
        set => SetPropertyChanged(ref _alertsViewModel, value);
    }

    /// <summary>
    /// The finally block turns the loading state off even if a request throws; the retry policy
    /// runs only if the invoices loaded.
    /// </summary>
    public override async void PageAppearing()
    {
        if (!_isFirstAppearing)
            return;
        else
            _isFirstAppearing = false;

        var isDataLoadedWithoutError = false;

        try
        {
            // The activeMbid parameter is added only when the active membership has a non-empty
            // barcode.
            var additionalParameters = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(_userManager.CurrentUser.ActivePfLiteMembership?.Barcode))
                additionalParameters.Add("activeMbid", _userManager.CurrentUser.ActivePfLiteMembership?.Barcode);

            // Birth month and birth year are sent as empty strings when the user has no date of
            // birth.
            var additionalUserProperties = new Dictionary<string, string>
            {
                {Constants.AnalyticsKeys.UserIsChurnForMarketingKey, _userManager.CurrentUser.IsChurnOrSuspend(!Constants.HideChurnedUsers).ToString()},
                {Constants.AnalyticsKeys.IsChurnEpisodeFlagUserMarketingKey, _userManager.CurrentUser.IsChurnEpisode.ToString()},
                {Constants.AnalyticsKeys.MembershipCategoryKey, _userManager.CurrentUser.ActivePfLiteMembership?.Plan},
                {Constants.AnalyticsKeys.BirthMonthKey, _userManager.CurrentUser.DateOfBirth.HasValue ? _userManager.CurrentUser.DateOfBirth.Value.Month.ToString() : ""},
                {Constants.AnalyticsKeys.BirthYearKey, _userManager.CurrentUser.DateOfBirth.HasValue ? _userManager.CurrentUser.DateOfBirth.Value.Year.ToString() : ""}
            };

            if (_appConfiguration.ShouldTrackSalesforceMarketingCloud)
                SalesforceMarketingCloudService.TrackView(Constants.AnalyticsScreenNames.BillingInfoScreen, additionalParameters, additionalUserProperties);

            // All four requests start here before any await, so they run at the same time.
            var dueBalanceTask = _pfxService.GetNextInvoiceAsync();
            var overduePaymentsTask = _overdueBalanceManager.GetCachedOverduePaymentsAsync();
            var recurringPaymentMethodTask = _pfxService.GetPaymentMethodsAsync();
            var dueNextInvoiceTask = _pfxService.GetDueNextInvoiceAsync();

            // Waits only for the invoices, so they can be processed while the other requests keep
            // running.
            await Task.WhenAll(dueBalanceTask);

            if (dueBalanceTask.Result.IsSuccess && dueBalanceTask.Result.PFXResponseContent?.FirstOrDefault()?.Invoices is not null)
            {
                // Keeps the invoices that have a transaction date, newest first; a missing
                // remaining amount shows as 0, and ?? [] covers a null first content entry.
                var sortedInvoices = dueBalanceTask.Result.PFXResponseContent.FirstOrDefault()?.Invoices.TakeAndRemove(i => i.TransactionDate.HasValue)
                    .OrderByDescending(i => i.TransactionDate)
                    .Select(i => new InvoiceItem((decimal)(i.TotalAmountRemaining ?? 0), i.TransactionDate?.ToPFReadableDateString(), NotificationType.Secondary))
                    ?? [];

                var invoices = sortedInvoices.ToList();
                _invoices.Clear();
                _invoices.AddRange(invoices);
                // This is the only place the success flag is set, so a failed invoice load also
                // skips the retry policy in finally.
                isDataLoadedWithoutError = true;
            }

            await overduePaymentsTask;
            SetTotalBalanceSection(overduePaymentsTask.Result);

            await Task.WhenAll(recurringPaymentMethodTask, dueNextInvoiceTask);
            // The null-conditionals pass nulls when the response is missing, which leads
            // SetPaymentMethods to its no-method or early-return branch.
            SetPaymentMethods(recurringPaymentMethodTask.Result?.PFXResponseContent?.Recurring, recurringPaymentMethodTask.Result?.PFXResponseContent?.Backup, dueBalanceTask.Result?.PFXResponseContent?.FirstOrDefault()?.ValidationStatus);
            SetPrepayPaymentMethods(recurringPaymentMethodTask.Result?.PFXResponseContent?.Prepaid, dueBalanceTask.Result?.PFXResponseContent?.FirstOrDefault()?.ValidationStatus);
            // Whatever items end up at positions 0 and 1 are passed as primary and alternate,
            // whatever kind of cell they are.
            SetAlerts(dueBalanceTask.Result?.PFXResponseContent?.FirstOrDefault()?.ValidationStatus, _paymentMethods.Count > 0 ? _paymentMethods[0] : null, _paymentMethods.Count > 1 ? _paymentMethods[1] : null);

            // On failure NextBill shows "-" and NextBillDueDate keeps its previous value.
            if (dueNextInvoiceTask.Result.IsSuccess)
            {
                var dueNextInvoice = dueNextInvoiceTask.Result.PFXResponseContent?.FirstOrDefault();
                NextBill = dueNextInvoice?.TotalAmountDue.ToUsdString();
                NextBillDueDate = dueNextInvoice?.DueDate.ToPFReadableString();
            }
            else
            {
                NextBill = "-";
            }
        }
        finally
        {
            if (isDataLoadedWithoutError)
                PFRetryPolicyExecutor.Execute(PFRetryPolicy.PaymentMethod);
            IsPageLoading = false;
        }
    }

    public override void OnPageCleanup()
    {
        // Clearing this lets the next visit track a screen view again.
        HasAlreadyTrackedScreenView = false;
    }

    private async void OnPaidSuccessfully(string errorMessage, bool isPaymentMethodStored)
    {
        // A non-empty error message shows the error on the main thread, hides the loading dialog
        // and skips the refresh and the retry policy.
        if (!string.IsNullOrEmpty(errorMessage))
        {
            Device.BeginInvokeOnMainThread(() => { ShowErrorMessage(errorMessage); });
            _dialogService.HideLoading();
            return;
        }

        IsPageLoading = true;
        var recurringPaymentMethodResponse = await _pfxService.GetPaymentMethodsAsync();

        if (recurringPaymentMethodResponse.IsSuccess)
        {
            var recurringPaymentMethod = recurringPaymentMethodResponse.PFXResponseContent?.Recurring;
            var backupPaymentMethod = recurringPaymentMethodResponse.PFXResponseContent?.Backup;
            var prepaidPaymentMethod = recurringPaymentMethodResponse.PFXResponseContent?.Prepaid;
            // Counts as stored if the caller says so or the fresh response holds a recurring,
            // backup or prepaid method.
            var isPaymentMethodStoredAfterPayment = isPaymentMethodStored || recurringPaymentMethod is not null || backupPaymentMethod is not null || prepaidPaymentMethod is not null;

            RefreshDueBalance(isPaymentMethodStoredAfterPayment);
        }

        IsPageLoading = false;

        // Runs after every error-free callback, even when the payment-method request fails.
        PFRetryPolicyExecutor.Execute(PFRetryPolicy.PaymentMethod);
    }

    /// <summary>
    /// Blocks the calling thread until all three requests finish, and does not rebuild the payment
    /// list, so SetAlerts works on the entries already shown.
    /// </summary>
    private void RefreshDueBalance(bool isPaymentMethodStored)
    {
        IsPageLoading = true;

        var dueBalanceTask = _pfxService.GetNextInvoiceAsync();
        var overduePaymentsTask = _overdueBalanceManager.GetCachedOverduePaymentsAsync();
        var dueNextInvoiceTask = _pfxService.GetDueNextInvoiceAsync();

        // Unlike PageAppearing, all three results are awaited together before anything is updated.
        Task.WaitAll([dueBalanceTask, overduePaymentsTask, dueNextInvoiceTask]);

        if (dueBalanceTask.Result.IsSuccess && dueBalanceTask.Result.PFXResponseContent?.FirstOrDefault()?.Invoices is not null)
        {
            var sortedInvoices = dueBalanceTask.Result.PFXResponseContent.FirstOrDefault()?.Invoices.TakeAndRemove(i => i.TransactionDate.HasValue)
                .OrderByDescending(i => i.TransactionDate)
                .Select(i => new InvoiceItem((decimal)(i.TotalAmountRemaining ?? 0), i.TransactionDate?.ToPFReadableDateString(), NotificationType.Secondary))
                ?? [];
            _invoices.Clear();
            _invoices.AddRange(sortedInvoices);
        }

        SetTotalBalanceSection(overduePaymentsTask.Result);

        // SetAlerts writes TotalBalance and HasDueBalance from the manager cache, so the lines
        // that follow keep the cache-based values, not the ones set from the response above.
        SetAlerts(dueBalanceTask.Result?.PFXResponseContent?.FirstOrDefault()?.ValidationStatus, _paymentMethods.Count > 0 ? _paymentMethods[0] : null, _paymentMethods.Count > 1 ? _paymentMethods[1] : null);

        HasDueBalance = _overdueBalanceManager.CachedOverduePayments is not null || TotalBalance > 0;
        HasDraftPending = dueBalanceTask.Result?.PFXResponseContent?.FirstOrDefault()?.ValidationStatus?.PendingDraft == true;

        if (dueNextInvoiceTask.Result.IsSuccess)
        {
            var dueNextInvoice = dueNextInvoiceTask.Result.PFXResponseContent?.FirstOrDefault();
            NextBill = dueNextInvoice?.TotalAmountDue.ToUsdString();
            NextBillDueDate = dueNextInvoice?.DueDate.ToPFReadableString();
        }
        else
        {
            NextBill = "-";
        }

        IsPageLoading = false;
    }

    /// <summary>
    /// Appends the add-prepaid cell, works out the prepay flags and the expiry text, then puts the
    /// prepaid method, if any, at the front.
    /// </summary>
    private void SetPrepayPaymentMethods(PfxPaymentMethod prepaidPaymentMethod, PfxValidationStatus validationStatus)
    {
        _paymentMethods.ClearIfNotNullOrCapacity(Constants.MaxPrepayPaymentMethods);

        _paymentMethods.ObservableAdd(new AddPaymentMethodCellViewModel(AddPrepaidPaymentCommand, Constants.AnalyticsScreenNames.BillingInfoScreen));

        // Computed before the prepaid method is inserted, so this is true whenever the add cell is
        // the only item at that point.
        IsPrepaidEmpty = _paymentMethods.Count == 1;
        // A null status makes every comparison false, so IsPrepay becomes false.
        IsPrepay = validationStatus?.MembershipPlanType == MembershipPlanType.MasterPrepayPlus ||
                   validationStatus?.MembershipPlanType == MembershipPlanType.MasterPrepayPlusBilling ||
                   validationStatus?.MembershipPlanType == MembershipPlanType.AddOnPrepay;

        // The lookup and the first expiry text run only while no membership has been found; a
        // failed lookup is retried on the next call.
        if (_prepayMembershipInfo is null)
        {
            _prepayMembershipInfo = _prepayMembershipInfo ?? _pfxService.CachedBffMemberhipInfo.Find(mem => mem.MembershipId == _membershipId);

            if (_prepayMembershipInfo?.MembershipPlanName == Constants.PpuReimburse)
                IsPpuReimburseMembership = true;

            // A missing membership also lands here, because the null-conditional yields null.
            if (_prepayMembershipInfo?.SequenceNumber == null)
                PrepayMembershipExpirationDate = $"Expiring {DateTimeExtensions.StartTimeInMonthFormat}";
        }

        // The PP10 text replaces the month text set above.
        if (_prepayMembershipInfo is not null && _prepayMembershipInfo.IsPP10 is true)
            PrepayMembershipExpirationDate = "Expiring after 10 paid visits";

        // Runs after the PP10 check, so a sequence number overrides the PP10 text; .Result blocks
        // until a fresh next-invoice request completes.
        if (_prepayMembershipInfo?.SequenceNumber != null)
        {
            var dueNextInvoiceTask = _pfxService.GetDueNextInvoiceAsync();

            var dueNextInvoice = dueNextInvoiceTask.Result.PFXResponseContent?.FirstOrDefault();
            PrepayMembershipExpirationDate = $"Expiring {dueNextInvoice?.DueDate.ToPFReadableMonthAndDayString()}";
        }

        // Inserted at index 0, ahead of every other item, including any left from
        // SetPaymentMethods.
        if (prepaidPaymentMethod is not null)
            _paymentMethods.ObservableInsert(
                0,
                new PaymentMethodItemViewModel(
                    prepaidPaymentMethod,
                    PaymentMethodDisplayType.WillPrimary,
                    OpenPrepaidPaymentCommand,
                    Constants.AnalyticsScreenNames.BillingInfoScreen));
    }

    /// <summary>
    /// Picks one of four layouts from which of the recurring and backup methods exist, and records
    /// the recurring one for the change check.
    /// </summary>
    private void SetPaymentMethods(PfxPaymentMethod recurringPaymentMethod, PfxPaymentMethod backupPaymentMethod, PfxValidationStatus validationStatus)
    {
        // When both the stored and the new recurring method are null, this returns before any add
        // cell is inserted.
        if (_recurringPaymentMethod == recurringPaymentMethod)
            return;

        _paymentMethods.ClearIfNotNullOrCapacity(Constants.MaxPaymentMethods);

        if (recurringPaymentMethod is null && backupPaymentMethod is null)
        {
            _recurringPaymentMethod = null;

            // A ReimbursePlan membership gets the add-bank-account command; every other plan, or a
            // null status, gets add-card.
            var paymentMethodType = validationStatus?.MembershipPlanType == MembershipPlanType.ReimbursePlan ? PaymentMethodType.Unknown : PaymentMethodType.Card;
            _paymentMethods.ObservableInsert(0,
                new AddPaymentMethodCellViewModel(paymentMethodType == PaymentMethodType.Card ? AddCreditCardCommand : AddBankAccountCommand, Constants.AnalyticsScreenNames.BillingInfoScreen));
            return;
        }

        // A lone backup method is shown as WillPrimary with the backup command, followed by an add
        // cell of the same method type.
        if (recurringPaymentMethod is null && backupPaymentMethod is not null)
        {
            _recurringPaymentMethod = null;
            _paymentMethods.ObservableInsert(0, new PaymentMethodItemViewModel(backupPaymentMethod, PaymentMethodDisplayType.WillPrimary, OpenBackupPaymentCommand, Constants.AnalyticsScreenNames.BillingInfoScreen));
            _paymentMethods.ObservableAdd(new AddPaymentMethodCellViewModel(backupPaymentMethod.PaymentMethodType == PaymentMethodType.Card ? AddCreditCardCommand : AddBankAccountCommand, Constants.AnalyticsScreenNames.BillingInfoScreen));
            return;
        }

        if (recurringPaymentMethod is not null && backupPaymentMethod is null)
        {
            _recurringPaymentMethod = recurringPaymentMethod;
            _paymentMethods.ObservableInsert(0, new PaymentMethodItemViewModel(recurringPaymentMethod, PaymentMethodDisplayType.Primary, OpenRecurringPaymentCommand, Constants.AnalyticsScreenNames.BillingInfoScreen));
            _paymentMethods.ObservableAdd(new AddPaymentMethodCellViewModel(recurringPaymentMethod.PaymentMethodType == PaymentMethodType.Card ? AddCreditCardCommand : AddBankAccountCommand, Constants.AnalyticsScreenNames.BillingInfoScreen));
            return;
        }

        // With both methods present, no add cell is added.
        if (recurringPaymentMethod is not null && backupPaymentMethod is not null)
        {
            _recurringPaymentMethod = recurringPaymentMethod;
            _paymentMethods.ObservableInsert(0, new PaymentMethodItemViewModel(recurringPaymentMethod, PaymentMethodDisplayType.Primary, OpenRecurringPaymentCommand, Constants.AnalyticsScreenNames.BillingInfoScreen));
            _paymentMethods.ObservableAdd(new PaymentMethodItemViewModel(backupPaymentMethod, PaymentMethodDisplayType.Secondary, OpenBackupPaymentCommand, Constants.AnalyticsScreenNames.BillingInfoScreen));
        }
    }

    /// <summary>
    /// Builds a new pager on every call, which resets the selected index; methods whose alert is
    /// NoAlert are left out.
    /// </summary>
    private void SetAlerts(PfxValidationStatus validationStatus, PaymentMethodItemViewModel primaryPaymentMethod, PaymentMethodItemViewModel alternatePaymentMethod)
    {
        List<(PaymentMethodItemViewModel PaymentMethod, BillingAlert Alert)> alerts = [];
        if (primaryPaymentMethod is not null)
            alerts.Add((primaryPaymentMethod, primaryPaymentMethod.PrimaryAlert));
        if (alternatePaymentMethod is not null)
            alerts.Add((alternatePaymentMethod, alternatePaymentMethod.PrimaryAlert));

        AlertsViewModel = new BillingAlertsViewModel();
        AlertsViewModel.ResetAlerts(alerts.Where(alert => alert.Alert != BillingAlert.NoAlert).Select(alert => new BillingAlertItemViewModel(alert.PaymentMethod, alert.Alert)));

        // OverallTotal is preferred over OverdueAmount, with 0 as the last resort; a null
        // OverallTotal with OverdueAmount 25 gives 25.
        TotalBalance = _overdueBalanceManager.CachedOverduePayments?.OverallTotal ?? _overdueBalanceManager.CachedOverduePayments?.OverdueAmount ?? 0;
        // True whenever the cache holds an object, even with a zero balance.
        HasDueBalance = _overdueBalanceManager.CachedOverduePayments is not null || TotalBalance > 0;
        HasDraftPending = validationStatus?.PendingDraft == true;
    }

    private void SetTotalBalanceSection(PFXServicesResponse<PfxOverduePayments> overduePayments)
    {
        // Reads the passed response rather than the cache, using the same OverallTotal, then
        // OverdueAmount, then 0 order.
        TotalBalance = overduePayments?.PFXResponseContent?.OverallTotal ?? overduePayments?.PFXResponseContent?.OverdueAmount ?? 0;
        // Any non-null response object sets HasDueBalance, whatever its total.
        HasDueBalance = overduePayments is not null || TotalBalance > 0;
        // The pending-draft flag comes from the manager's cache, not from the response passed in.
        HasDraftPending = _overdueBalanceManager.PendingDraftOnCache;
    }
}
