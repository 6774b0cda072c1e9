/*
 * Runs the work that follows a successful login and reacts to a digital-membership purchase that
 * was started before authentication. InitializeServices retries pending flows when the
 * all-inclusive enrollment feature is allowed and checks the purchase result. If the session still
 * records an incomplete in-app purchase, it subscribes HandlePaymentResponse to both
 * purchase-finished events. It then sets the digital membership analytics property to active,
 * hidden or ineligible and starts a content refresh without waiting for it. HandlePaymentResponse
 * detaches itself; on a successful membership response it clears the incomplete-purchase record,
 * refreshes user details, shows the upgrade-completed screen and loads recurring order details
 * when an order id is present.
 */
using System.Runtime.CompilerServices;
using BradeNor;
using LORVINOR.Core;
using LORVINOR.Core.AppFeatures;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Purchase;
using LORVINOR.Extensions;
using LORVINOR.Forms.Converters;
using LORVINOR.Forms.Screens.Upgrade;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using LORVINOR.Utilities.Logging;

namespace LORVINOR.Forms;

public partial class AfterLoginInitializationService : IAfterLoginInitializationService
{
    private IFeatureAvailability _featureAvailability;
    private IPFX _pfxService;
    private IInAppPurchaseService _inAppPurchaseService;
    private IUserManager _userManager;
    private INavigationService _navigationService;
    /// <summary>
    /// HTTP 409 (Conflict). When the profile request fails with this status, HandlePaymentResponse
    /// treats the membership as already existing and counts it as a completed join.
    /// </summary>
    private const int DIGITAL_MEMBERSHIP_ALREADY_EXISTS = 409;

    public AfterLoginInitializationService(
        IUserManager userManager,
        IFeatureAvailability featureAvailability,
        IPFX pfxService,
        IInAppPurchaseService inAppPurchaseService,
        INavigationService navigationService,
        IUserLocationService userLocationService
    )
    {
        _featureAvailability = featureAvailability;
        _pfxService = pfxService;
        _inAppPurchaseService = inAppPurchaseService;
        _userManager = userManager;
        _navigationService = navigationService;
    }

    public async Task InitializeServices()
    {
        // The null-conditional chain makes a missing feature set or a missing feature count as not
        // allowed, so the retry of pending flows is skipped.
        if (_userManager.UserCurrentSession.Featureset?.GetFeatureByName(AllInclusiveEnrollmentFeature.FEATURE_NAME)?.IsAllowed == true)
        {
            await InAppPurchaseServiceHelper.CheckRetryPendingFlows();
        }

        await CoreServices.PurchaseFlow.CheckPurchaseResult();

        if (_userManager.UserCurrentSession.IncompleteInAppPurchaseInfo != null)
        {
            Analytics.CreateDataPoint(AnalyticsDesignators.DIGITAL_MEMBERSHIPS_RC_RESTORED_PURCHASE_AFTER_AUTH);
            // Subscribed only when the session still records an unfinished purchase. Both events
            // share one handler, and that handler detaches both on its first call.
            _inAppPurchaseService.SubscriptionFinished += HandlePaymentResponse;
            _inAppPurchaseService.SupplementaryPurchaseFinished += HandlePaymentResponse;
        }

        // Members get the membership initialised, the analytics property set to active and offline
        // member content created. Each analytics call is wrapped, so a failure is only reported as
        // a crash and the login flow continues.
        if (_userManager.UserCurrentSession.CurrentUser.HasDigitalMembership)
        {
            await CoreServices.InitiateDigitalMembership();
            try
            {
                CoreServices.Analytics.SetUserProperty(AnalyticsConstants.DIGITAL_MEMBERSHIP_PROP, Constants.DMStatus.ACTIVE);
            }
            catch (Exception e)
            {
                Crashes.SendCrash(e);
            }

            await CreateOfflineDigitalMemberContent();
        }
        else
        {
            // Without a membership the persisted flag is removed. The property becomes HIDE when
            // the feature is set to hide and INELIGIBLE otherwise.
            Preferences.Remove(Constants.PERSISTED_HAS_DM_KEY);
            try
            {
                CoreServices.Analytics.SetUserProperty(
                    AnalyticsConstants.DIGITAL_MEMBERSHIP_PROP,
                    _featureAvailability.IsAvailableFor(AppFeature.SHOW_DIGITAL_MEMBERSHIPS) == FeatureAction.Hide ? Constants.DMStatus.HIDE : Constants.DMStatus.INELIGIBLE
                );
            }
            catch (Exception e)
            {
                Crashes.SendCrash(e);
            }
        }

        // The discard starts the content refresh without awaiting it, so InitializeServices can
        // return before the refresh ends.
        _ = TridionContentHydrator.RefreshContentAsNeeded();
        UpdatePinIfOutdated();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private async void HandlePaymentResponse(PurchaseState state, AbstractBffSubscription subscription)
    {
        // Both events are detached first, whatever the outcome, so the handler runs at most once
        // per subscription even if both events fire.
        _inAppPurchaseService.SubscriptionFinished -= HandlePaymentResponse;
        _inAppPurchaseService.SupplementaryPurchaseFinished -= HandlePaymentResponse;

        // Non-success states and responses that are not a created-membership response end here,
        // with the handlers already detached, so no later purchase event reaches this method.
        if (state != PurchaseState.Success)
            return;
        if (subscription is not BffDigitalMembershipCreatedResponse res)
            return;

        // Clearing the record and saving the session (not awaited) means the next
        // InitializeServices sees null and does not subscribe again.
        _userManager.UserCurrentSession.IncompleteInAppPurchaseInfo = null;
        _ = _userManager.SaveSession();

        OffersHelper offersHelper;
        var response = await _pfxService.V7Client.GetApiWebMobileservicecompatUserprofile();

        if (!response.Success)
        {
            var error = response.Errors.FirstOrDefault();
            // With no error entries the status defaults to 400 (BadRequest) and takes the crash
            // path. A 409 instead ends in OnDigitalMembershipJoinSuccess and returns without the
            // analytics and offers steps below.
            var statusCode = (int)(error?.StatusCode ?? System.Net.HttpStatusCode.BadRequest);
            if (statusCode == DIGITAL_MEMBERSHIP_ALREADY_EXISTS)
            {
                OnDigitalMembershipJoinSuccess();
                return;
            }

            // Any other failure is reported as a crash, and execution continues into the same
            // success steps as a successful profile request.
            Crashes.SendCrash(new Exception($"AfterLoginInitializationService: cannot get UserDetails with statusCode={statusCode}"));
        }

        OnDigitalMembershipJoinSuccess();

        // Marks the during-login join source as used and saves the user without awaiting.
        _userManager.UserCurrentSession.CurrentUser.DigitalMembershipScreenUsed[
            MembershipJoinHelper.MembershipJoinSource.DURING_LOGIN.GetIdentifier()
        ] = true;
        _ = _userManager.SaveUserIfNeeds();
        try
        {
            CoreServices.Analytics.SetUserProperty(AnalyticsConstants.DIGITAL_MEMBERSHIP_PROP, Constants.DMStatus.ACTIVE);
        }
        catch (Exception e)
        {
            Crashes.SendCrash(e);
        }

        // Recurring order details load only when the response carries an order id.
        // OffersInitialized is set before SaveData so the saved state includes it.
        if (res.OrderId != null)
        {
            offersHelper = OffersHelper.GetInstance();
            await offersHelper.LoadRecurringPaymentOrderDetails(res.OrderId, CancellationToken.None);
            offersHelper.State.OffersInitialized = true;

            await offersHelper.SaveData();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnDigitalMembershipJoinSuccess()
    {
        // Starts a user-details refresh without awaiting it and immediately presents the DM
        // variant of the upgrade-completed screen.
        _ = _userManager.RefreshUserDetailsFromServer();
        _navigationService.PresentLocalScreen<UpgradeCompletedPage>(new UpgradeCompletedPageTransitionDataDTO(UpgradeCompletedPage.UpgradeCompletedType.DM));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void WearablesServiceLostPermissionsCallback(WearableKey key)
    {
        _ = CoreServices.DialogService.ShowFlowAlertAsync(
            new FlowAlertDTO
            {
                Title = CoreServices.LocalizationResourceManager.GetString("wearable_exit_notification_title"),
                Message = CoreServices.LocalizationResourceManager.GetString("wearable_exit_notification_message"),
                PrimaryActionButtonTitle = CoreServices.LocalizationResourceManager.GetString("wearable_exit_notification_cta"),
                PrimaryActionButtonCommand = new Command(async () =>
                {
                    // An Apple key opens the Apple Watch path and any other key opens the Wear OS
                    // path. The alert is hidden after navigation starts.
                    CoreServices.IntentManager.NavigateTo(key == WearableKey.Apple ? Constants.URL.Path.APPLE_WATCH : Constants.URL.Path.WEAR_OS);
                    await CoreServices.DialogService.HideFlowAlertAsync();
                }),
            }
        );
    }
}
