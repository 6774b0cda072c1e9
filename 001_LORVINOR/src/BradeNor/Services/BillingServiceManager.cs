/*
 * Builds the billing alerts for the primary and alternate payment methods, and keeps a dated
 * record of how often each billing popup was shown for use in analytics events.
 * RefreshBillingAlerts replaces Alerts with a new list on each call and adds at most one item per
 * payment method. It then asks the billing renderer to draw badges. UpdatePopupHistory finds the
 * entry that matches a popup's status type and validation level, raises its count or appends a new
 * entry, and writes the result to Settings.Current.AlertDisplayHistory. TrackAlertPopup adds the
 * summed display count and the first recorded alert type to an event's extra properties before it
 * sends the event.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo.Models;
using LORVINOR.Models.DTO.PFX.CdeService;
using LORVINOR.Resources;
using BradeNor.BillingInfo.ViewModels;
using BradeNor.Features.BillingInfo.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BradeNor.Services;

public partial class BillingServiceManager : IBillingServiceManager
{
    private readonly IUserManager userManager;
    private readonly IStateMachine stateMachine;
    private readonly IPFX pfx;
    private readonly IDialogService dialogService;
    private readonly INativeUIService nativeUiService;
    private readonly IFeatureAvailability featureAvailability;
    private readonly INotificationCounterService counterService;
    private readonly INavigationService navigationService;
    private readonly IKVPStoreService kvpStoreService;
    private readonly IAppConfiguration appConfiguration;

    // Alert Display Analytics
    private const string AlertDisplayHistoryTimesDisplayed = "alert_display_history_times_displayed";
    /// <summary>
    /// Analytics property key for the first recorded alert type. TrackAlertPopup sends it next to
    /// the summed-count key above.
    /// </summary>
    private const string AlertDisplayHistoryType = "alert_display_history_type";

    /// <summary>
    /// The recurring method maps expired and closed statuses to hard-fail alerts. The backup table
    /// maps the same statuses to soft fails.
    /// </summary>
    private static readonly IReadOnlyDictionary<PfxPaymentMethodStatus, BillingAlert> RecurringPaymentMethodAlertMapping = new Dictionary<PfxPaymentMethodStatus, BillingAlert>
    {
        { PfxPaymentMethodStatus.Expired, BillingAlert.PaymentMethodExpiredHardFail },
        { PfxPaymentMethodStatus.Declined, BillingAlert.PrimaryPaymentMethodDeclined },
        { PfxPaymentMethodStatus.Closed, BillingAlert.ClosedPaymentMethodHardFail }
    };

    /// <summary>
    /// Uses the same three statuses as the recurring table, but expired and closed give soft-fail
    /// alerts here.
    /// </summary>
    private static readonly IReadOnlyDictionary<PfxPaymentMethodStatus, BillingAlert> BackupPaymentMethodAlertMapping = new Dictionary<PfxPaymentMethodStatus, BillingAlert>
    {
        { PfxPaymentMethodStatus.Expired, BillingAlert.PaymentMethodExpiredSoftFail },
        { PfxPaymentMethodStatus.Declined, BillingAlert.BackupPaymentMethodDeclined },
        { PfxPaymentMethodStatus.Closed, BillingAlert.ClosedPaymentMethodSoftFail }
    };

    /// <summary>
    /// Shares the hard-fail alerts for expired and closed with the recurring table and differs only
    /// in the declined alert.
    /// </summary>
    private static readonly IReadOnlyDictionary<PfxPaymentMethodStatus, BillingAlert> PrepayPaymentMethodAlertMapping = new Dictionary<PfxPaymentMethodStatus, BillingAlert>
    {
        { PfxPaymentMethodStatus.Expired, BillingAlert.PaymentMethodExpiredHardFail },
        { PfxPaymentMethodStatus.Declined, BillingAlert.PrepayPaymentMethodDeclined },
        { PfxPaymentMethodStatus.Closed, BillingAlert.ClosedPaymentMethodHardFail }
    };

    /// <summary>
    /// Read fresh on every access. With no current product it is false, which also keeps
    /// displayLpmPopup off in RefreshBillingAlerts.
    /// </summary>
    private bool IsPrepayMembership { get => userManager.CurrentProduct?.IsPrepayMembership() ?? false; }

    public BillingServiceManager(
        IUserManager userManager,
        IStateMachine stateMachine,
        IPFX pfx,
        IDialogService dialogService,
        INativeUIService nativeUiService,
        IFeatureAvailability featureAvailability,
        INotificationCounterService counterService,
        INavigationService navigationService,
        IKVPStoreService kvpStoreService,
        IAppConfiguration appConfiguration)
    {
        this.userManager = userManager;
        this.stateMachine = stateMachine;
        this.pfx = pfx;
        this.dialogService = dialogService;
        this.nativeUiService = nativeUiService;
        this.featureAvailability = featureAvailability;
        this.counterService = counterService;
        this.navigationService = navigationService;
        this.kvpStoreService = kvpStoreService;
        this.appConfiguration = appConfiguration;
    }

    public List<BillingAlertItemViewModel> Alerts { get; private set; }

    public void RefreshBillingAlerts(PfxValidationStatus validationStatus, PaymentMethodItemViewModel primaryPaymentMethod, PaymentMethodItemViewModel alternatePaymentMethod)
    {
        // A new list is assigned rather than the old one being cleared, so a list read from Alerts
        // earlier keeps its old items.
        Alerts = [];

        // True only for prepay members whose dismissal flag is not set. The stored flag defaults
        // to false when it is absent.
        var displayLpmPopup = !kvpStoreService.Get(StorageKeys.LpmPopupDismissed, false) && IsPrepayMembership;

        var primaryAlert = userManager.GetPaymentMethodStatusAlert(primaryPaymentMethod, IsPrepayMembership);

        var alternateAlert = userManager.GetPaymentMethodStatusAlert(alternatePaymentMethod, IsPrepayMembership);

        var paymentMethodAlertRenderer = featureAvailability.GetBillingResource<IPaymentMethodAlertRenderer>();

        // The primary item is also created when the primary method has no alert but the popup must
        // show. For example, NoAlert with displayLpmPopup true still yields one item.
        if (primaryAlert != BillingAlert.NoAlert || displayLpmPopup)
        {
            var alertItem = new BillingAlertItemViewModel(
                    primaryAlert,
                    displayLpmPopup,
                    RenderPrimaryPaymentMethodStatusAlert);
            Alerts.Add(alertItem);
        }

        if (alternateAlert != BillingAlert.NoAlert)
        {
            // The alternate item never carries the popup flag. Its render callback differs from
            // the primary one.
            var alertItem = new BillingAlertItemViewModel(
                alternateAlert,
                false,
                RenderAlternatePaymentMethodStatusAlert);
            Alerts.Add(alertItem);
        }

        // Badges are rendered after both items are built, even when Alerts is empty.
        paymentMethodAlertRenderer.RenderBadges();
    }

    private List<AlertDisplayHistory> _alertsDisplayHistory;

    private void UpdatePopupHistory(BssPopupModel popupModel)
    {
        var alertDisplayHistory = GetPopupHistory();

        // Formatting to yyyyMMdd and parsing back drops the time of day. For example, 14:37
        // becomes 00:00 of the same local date, so entries compare by day.
        string formattedToday = DateTime.Now.ToString("yyyyMMdd");

        alertDisplayHistory.LastUpdated = DateTime.ParseExact(formattedToday, "yyyyMMdd", null);

        // Matches on the string forms of the type and validation level. SingleOrDefault throws if
        // more than one entry matches.
        var alertHistory = alertDisplayHistory.AlertsDisplayHistory.SingleOrDefault(s => s.Type.ToString() == popupModel.StatusType && s.ValidationLevel.ToString() == popupModel.ValidationLevel);

        if (alertHistory != null)
        {
            // Only the count and the last-shown date change. Category and family stay as they were
            // first recorded.
            alertHistory.TimesDisplayed++;
            alertHistory.DisplayedLastTime = alertDisplayHistory.LastUpdated;
        }
        else
        {
            // Enum.TryParse ignores case here. A status type that cannot be parsed is recorded as
            // BillingAlert.NoAlert.
            ResetAlertDisplayHistory(new AlertDisplayHistory
            {
                Type = Enum.TryParse<BillingAlert>(popupModel.StatusType, true, out var alertType) ? alertType : BillingAlert.NoAlert,
                AlertCategory = FeatureFlagConstants.BillingAlert,
                Family = popupModel.LifePlanMembers ? FeatureFlagConstants.PrimaryMemberPrepayFamily : FeatureFlagConstants.SecondaryMemberPrepayFamily,
                ValidationLevel = popupModel.ValidationLevel,
                DisplayedLastTime = alertDisplayHistory.LastUpdated,
                TimesDisplayed = 1
            });
        }

        _alertsDisplayHistory = alertDisplayHistory.AlertsDisplayHistory;

        // Update the Alert Display History flag
        Settings.Current.AlertDisplayHistory = new AlertDisplayHistoryMobile
        {
            AlertsDisplayHistory = alertDisplayHistory.AlertsDisplayHistory,
            LastUpdated = alertDisplayHistory.LastUpdated
        };
    }

    /// <summary>
    /// Appends the entry to the list from GetPopupHistory. Nothing is cleared or removed.
    /// </summary>
    private void ResetAlertDisplayHistory(AlertDisplayHistory alertHistory)
    {
        var alertDisplayHistory = GetPopupHistory();

        alertDisplayHistory.AlertsDisplayHistory.Add(alertHistory);
    }

    private void TrackAlertPopup(string eventName, AnalyticsProperties properties)
    {
        // Sums the counts across all entries. For example, entries shown 2 and 3 times give "5".
        List<KeyValuePair<string, string>> timesDisplayed =
            new() { new(AlertDisplayHistoryTimesDisplayed, GetPopupHistory().AlertsDisplayHistory.Select(s => s.TimesDisplayed).Sum().ToString()) };

        // Only the first entry's type is sent. With an empty list, FirstOrDefault gives the enum's
        // zero value, and its string is sent instead.
        List<KeyValuePair<string, string>> alertDisplayTypes =
            new() { new(AlertDisplayHistoryType, GetPopupHistory().AlertsDisplayHistory.Select(s => s.Type).FirstOrDefault().ToString()) };

        // The caller's properties object is changed in place, so the added pairs remain on it
        // after the event is sent.
        properties.ViewProperties ??= new AnalyticsViewProperties();
        // Keeps any existing pairs in front and appends the count pair, then the type pair.
        properties.ViewProperties.AdditionalProperties =
            properties.ViewProperties.AdditionalProperties.Concat(timesDisplayed).Concat(alertDisplayTypes);

        analyticsManager.TrackEvent(new AnalyticsEvent
        {
            Name = eventName,
            Properties = properties
        });
    }
}
