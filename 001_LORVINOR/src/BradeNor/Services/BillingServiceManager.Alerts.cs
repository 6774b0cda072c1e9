using LORVINOR.Core;
using LORVINOR.Forms.BillingInfo.Models;
using BradeNor.BillingInfo.ViewModels;
using BradeNor.Features.BillingInfo.Models;
using PaymentMethod = LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod;

namespace BradeNor.Services;

public partial class BillingServiceManager
{
    const string AlertPopupEvent = "billing_alert_popup";
    static readonly BillingAnalytics analyticsManager = new();

    /// <summary>
    /// Shows the first billing alert's popup, unless the overdue balance's popup is already up.
    /// </summary>
    public Task ShowBillingIssuePopupIfNeeded(bool isOverduePopupShown, CancellationToken cancellationToken)
    {
        if (!isOverduePopupShown && !cancellationToken.IsCancellationRequested && Alerts?.FirstOrDefault() is { } alert)
            alert.OnTap.Execute(null);
        return Task.CompletedTask;
    }

    /// <summary>
    /// The card or bank account charged each month: the first the member has on file.
    /// </summary>
    public PaymentMethod GetRecurringPaymentMethod(IEnumerable<PaymentMethod> paymentMethods) =>
        paymentMethods.FirstOrDefault(IsOnFile);

    /// <summary>
    /// The card or bank account charged when the recurring one fails: the second on file.
    /// </summary>
    public PaymentMethod? GetBackupPaymentMethod(IEnumerable<PaymentMethod> paymentMethods) =>
        paymentMethods.Where(IsOnFile).Skip(1).Cast<PaymentMethod?>().FirstOrDefault();

    /// <summary>
    /// A payment made at the club and on its way, when there is one.
    /// </summary>
    public PaymentMethod? GetInClubPaymentMethod(IEnumerable<PaymentMethod> paymentMethods) =>
        paymentMethods.Contains(PaymentMethod.InRoutePayment) ? PaymentMethod.InRoutePayment : null;

    static bool IsOnFile(PaymentMethod method) => method is PaymentMethod.Card or PaymentMethod.BankAccount;

    void RenderPrimaryPaymentMethodStatusAlert(BillingAlertItemViewModel alert) => RenderPopup(alert, isPrimary: true);

    void RenderAlternatePaymentMethodStatusAlert(BillingAlertItemViewModel alert) => RenderPopup(alert, isPrimary: false);

    /// <summary>
    /// Shows the alert's popup, keeps that it was shown (and that the prepaid popup that rode on it
    /// was), and tells analytics.
    /// </summary>
    void RenderPopup(BillingAlertItemViewModel alert, bool isPrimary)
    {
        var popup = new BssPopupModel(alert.Alert) { LifePlanMembers = isPrimary && IsPrepayMembership, ValidationLevel = isPrimary ? "Primary" : "Alternate" };
        _ = dialogService.ShowAlert(popup.Title, popup.Message, popup.PrimaryButton, popup.SecondaryButton);
        if (alert.DisplayLpmPopup)
            kvpStoreService.SetValue(StorageKeys.LpmPopupDismissed, true);
        UpdatePopupHistory(popup);
        TrackAlertPopup(AlertPopupEvent, new AnalyticsProperties());
    }

    /// <summary>
    /// The alerts shown on this device so far, as kept in the settings.
    /// </summary>
    AlertDisplayHistoryMobile GetPopupHistory()
    {
        var stored = Settings.Current.AlertDisplayHistory;
        _alertsDisplayHistory ??= stored?.AlertsDisplayHistory ?? [];
        return new AlertDisplayHistoryMobile { AlertsDisplayHistory = _alertsDisplayHistory, LastUpdated = stored?.LastUpdated ?? DateTime.Today };
    }
}

/// <summary>
/// An event sent to analytics, with its values.
/// </summary>
public class AnalyticsEvent
{
    public string Name { get; set; }

    public AnalyticsProperties Properties { get; set; }
}

/// <summary>
/// Sends billing's events to the app's analytics, with the values their screen adds.
/// </summary>
public class BillingAnalytics
{
    public void TrackEvent(AnalyticsEvent analyticsEvent)
    {
        var properties = new Dictionary<string, object>(analyticsEvent.Properties ?? []);
        foreach (var (key, value) in analyticsEvent.Properties?.ViewProperties?.AdditionalProperties ?? [])
            properties[key] = value;
        Analytics.TrackEvent(analyticsEvent.Name, properties);
    }
}

/// <summary>
/// Keys of what billing keeps on the device.
/// </summary>
public static class StorageKeys
{
    public const string LpmPopupDismissed = "lpm_popup_dismissed";
}

/// <summary>
/// Names the feature flags give billing's alerts and the members they are shown to.
/// </summary>
public static class FeatureFlagConstants
{
    public const string BillingAlert = "BillingAlert";
    public const string PrimaryMemberPrepayFamily = "PrimaryMemberPrepayFamily";
    public const string SecondaryMemberPrepayFamily = "SecondaryMemberPrepayFamily";
}

/// <summary>
/// Puts the billing alerts' badges where the app shows them.
/// </summary>
public interface IPaymentMethodAlertRenderer
{
    void RenderBadges();
}

public static class BillingServiceExtensions
{
    /// <summary>
    /// The app's billing part of the kind, as registered with its services.
    /// </summary>
    public static T GetBillingResource<T>(this IFeatureAvailability featureAvailability) where T : class =>
        LORVINOR.Forms.MauiProgram.Services.GetService<T>();

    /// <summary>
    /// The value kept under the key, or the default when none is kept.
    /// </summary>
    public static T Get<T>(this IKVPStoreService store, string key, T defaultValue) =>
        store.GetValue<object>(key) is T value ? value : defaultValue;

    /// <summary>
    /// The alert a payment method's row raises.
    /// </summary>
    public static BillingAlert GetPaymentMethodStatusAlert(this IUserManager userManager, PaymentMethodItemViewModel paymentMethod, bool isPrepayMembership) =>
        paymentMethod?.PrimaryAlert ?? BillingAlert.NoAlert;

    extension(IUserManager userManager)
    {
        /// <summary>
        /// The membership the signed-in member holds now.
        /// </summary>
        public UserMembership CurrentProduct => userManager.CurrentUser?.ActivePfLiteMembership;
    }

    /// <summary>
    /// Whether the membership is paid ahead (a prepaid plan).
    /// </summary>
    public static bool IsPrepayMembership(this UserMembership membership) =>
        membership?.Plan?.Contains("Prepay", StringComparison.OrdinalIgnoreCase) == true;
}
