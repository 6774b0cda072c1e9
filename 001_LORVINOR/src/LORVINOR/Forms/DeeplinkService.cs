/*
 * Routes deep-link intents to handlers chosen by intent type and replays a link that was stored
 * for later. The constructor builds the type-to-handler table and registers HandleLinkAsync with
 * the intent manager, so links arriving there reach this service. An intent set through
 * PendingLinkIntent is handled by HandlePendingDeeplink. That method defers the follow-up work to
 * the tab bar root and then clears the stored intent.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Forms.Upgrade;
using BradeNor;

namespace LORVINOR.Forms;

public partial class DeeplinkService : IDeeplinkService, IFlowController
{
    #region prop

    private readonly IUserManager _userManager;
    private readonly INavigationService _navigationService;
    private readonly IEssentialsService _essentialsService;
    /// <summary>
    /// One handler per intent type.
    /// </summary>
    private readonly Dictionary<IntentTypes, BaseLinkHandler> _linkHandlers;
    private LinkIntent _pendingLinkIntent;

    /// <summary>
    /// Write-only; the stored intent is read only inside this class.
    /// </summary>
    public LinkIntent PendingLinkIntent
    {
        set => _pendingLinkIntent = value;
    }

    #endregion

    public DeeplinkService(
        IUserManager userManager,
        IDialogService dialogService,
        IFeatureAvailability featureAvailability,
        IMembershipUpgradeHandler membershipUpgradeHandler,
        IDeviceService deviceService,
        INavigationService navigationService,
        IAuthService authService,
        IOnboardRouter onboardRouter,
        IPerksService homePerksHelperService,
        IDayPassCheckerService dayPassCheckerService,
        IKVPStoreService kvpStoreService,
        IWorkoutsService workoutsService,
        IPFX pfxService,
        IUserLocationService userLocationService,
        IBlackCardGuestManager bcgManager,
        IEssentialsService essentialsService
    )
    {
        _userManager = userManager;
        _navigationService = navigationService;
        _essentialsService = essentialsService;
        // Ten handlers are created here, each given just the services it uses.
        _linkHandlers = new Dictionary<IntentTypes, BaseLinkHandler>
        {
            { IntentTypes.BC_GUEST_SELFSERVICE, new BCGuestLinkHandler(authService, CoreServices.PurchaseFlow, onboardRouter, deviceService, featureAvailability, userManager) },
            { IntentTypes.BC_GUEST_PROVIDER_SERVICE, new BCProviderLinkHandler(authService, bcgManager, deviceService, featureAvailability, userManager) },
            { IntentTypes.PLUS_ENABLED_UPSELL, new PFPlusLinkHandler(authService, deviceService, kvpStoreService, userManager) },
            { IntentTypes.STUDIO_UPGRADE, new STUDIOLinkHandler(authService, dayPassCheckerService, deviceService, featureAvailability, userManager, userLocationService) },
            { IntentTypes.BC_TRIAL_CONSUMER_CODE, new BCTrialLinkHandler(pfxService, authService, deviceService, featureAvailability, membershipUpgradeHandler, userManager) },
            { IntentTypes.IFIT_REGISTER, new IFITLinkHandler(authService, dialogService, userManager) },
            { IntentTypes.DigitalMembership, new DigitalMembershipLinkHandler(membershipUpgradeHandler, featureAvailability, userManager) },
            { IntentTypes.VIRTUAL_FITNESS_TRAINER, new VirtualFitnessLinkHandler(homePerksHelperService) },
            { IntentTypes.ONLINE_WORKOUT_PROGRAM, new OnlineWorkoutProgramLinkHandler(homePerksHelperService) },
            { IntentTypes.FITNESS_AND_TRAINING, new FitnesTrainingLinkHandler(workoutsService) }
        };
        // TryAdd keeps an existing entry, so these ten win over any entry of _handlers with the
        // same Type. When a Type repeats, the first one is kept.
        foreach (var handler in _handlers)
            _linkHandlers.TryAdd(handler.Type, handler);
        CoreServices.IntentManager.SetHandler(HandleLinkAsync);
    }

    public async void HandlePendingDeeplink()
    {
        // Nothing runs unless an intent is stored and TryHandleLinkIntent accepts it.
        if (_pendingLinkIntent != null && TryHandleLinkIntent(_pendingLinkIntent))
        {
            // When the Black Card purchase flow takes the intent, only an app state refresh is
            // scheduled. Otherwise the link is handled at the tab bar root before the refresh.
            if (await CoreServices.PurchaseFlow.TryToHandleBCPurchase(_pendingLinkIntent.Type))
            {
                _navigationService.ScheduleOnTabbarsRoot(_essentialsService.RefreshAppState);
            }
            else
            {
                _navigationService.ScheduleOnTabbarsRoot(delegate
                {
                    HandleDeeplinkNow();
                    _essentialsService.RefreshAppState();
                });
            }
        }

        // The stored intent is cleared in every case, whether or not it was handled.
        _pendingLinkIntent = null;
        PendingLinkIntent = null;
    }
}
