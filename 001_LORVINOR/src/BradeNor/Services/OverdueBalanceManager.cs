/*
 * Holds the services the overdue-balance logic relies on, injects them once through the
 * constructor, and keeps them in fields for the class's other members. Subscribers to
 * OverdueBalanceChanged are held by a WeakEventManager, and RaiseOverdueBalanceChanged pushes a
 * past-due flag to them. The first-popup settings live in the cache service under a fixed key and
 * are fetched or created on each read. ClearCache resets both these settings and the static
 * OverdueBalanceStatus cache. The tracking helpers report PFX balance and overdue-payment calls to
 * analytics, under a screen name chosen by the 2024 feature flag, and hand each response with its
 * headers to TrackPFXServiceCallToCrashlytics.
 */
using LORVINOR.Core;
using BradeNor.Extensions;
using BradeNor.Platforms.CrossPlatform;
using BradeNor.ResourceObjects;
using BradeNor.Services;
using LORVINOR.Core.AnalyticsService;
using LORVINOR.Core.Crashlytics;
using BradeNor.Models;
using LORVINOR.Core.Interfaces.Cache;



namespace BradeNor.Services
{
   /// <summary>
   /// Includes methods for overdue balance
   /// </summary>      
    public partial class OverdueBalanceManager : IOverdueBalanceManager
    {
        private LORVINOR.Forms.INavigationService navigationService;
        private IFeatureAvailability featureAvailability;
        private IPFX pfxService;
        private IUserManager userManager;
        private IStateMachine stateMachine;
        private IDialogService dialogService;
        private INativeUIService nativeUIService;
        private IAnalyticsService analyticsService;
        private ICrashlyticsService crashlyticsService;
        private IEssentialsService essentialsService;
        private ICacheService cacheService;
        /// <summary>
        /// The key is the text produced by nameof, so renaming FirstPopupsModel changes the key and
        /// leaves earlier cached entries unreachable.
        /// </summary>
        private const string FirstPopupsModelKey = nameof(FirstPopupsModel);

        /// <summary>
        /// Handlers are referenced weakly, so subscribing does not keep a subscriber alive through
        /// this manager.
        /// </summary>
        private readonly WeakEventManager _weakEventManager = new();
        private bool? _hasOverdueBalance;

        /// <summary>
        /// There is no backing delegate field; add and remove go straight to the weak event
        /// manager.
        /// </summary>
        public event EventHandler<OverdueBalanceChangedEventArgs> OverdueBalanceChanged
        {
            add => _weakEventManager.AddEventHandler(value);
            remove => _weakEventManager.RemoveEventHandler(value);
        }


        public OverdueBalanceManager(
            LORVINOR.Forms.INavigationService navigationService,
            IFeatureAvailability featureAvailability,
            IPFX pfxService,
            IUserManager userManager,
            IStateMachine stateMachine,
            IDialogService dialogService,
            INativeUIService nativeUIService,
            IAnalyticsService analyticsService,
            ICrashlyticsService crashlyticsService,
            IEssentialsService essentialsService,
            ICacheService cacheService)
        {
            this.navigationService = navigationService;
            this.featureAvailability = featureAvailability;
            this.pfxService = pfxService;
            this.userManager = userManager;
            this.stateMachine = stateMachine;
            this.dialogService = dialogService;
            this.nativeUIService = nativeUIService;
            this.analyticsService = analyticsService;
            this.crashlyticsService = crashlyticsService;
            this.essentialsService = essentialsService;
            this.cacheService = cacheService;
        }

        /// <summary>
        /// Evaluated on every access: GetOrCreate returns the cached model or a newly created one,
        /// so after ClearCache the next read starts from a fresh model.
        /// </summary>
        private OverdueBalanceFirstPopupsModel FirstPopupsModel => cacheService.GetOrCreate<OverdueBalanceFirstPopupsModel>(FirstPopupsModelKey);
        
        /// <summary>
        /// Re-reads the feature flag on each access rather than caching the result.
        /// </summary>
        private bool Is2024Implementation => featureAvailability.IsOverdueBalance2024Implementation();

        /// <summary>
        /// Clear the overdue balance cache. This includes the first popup settings and alert status
        /// </summary>
        public void ClearCache()
        {
            // Removing the key alone is enough to reset the first-popup settings, because
            // FirstPopupsModel recreates the model on its next read.
            cacheService.Remove(FirstPopupsModelKey);
            // OverdueBalanceStatus.Cache is static, so clearing it affects every instance that
            // reads it, not just this manager.
            OverdueBalanceStatus.Cache = null;
        }

        private void RaiseOverdueBalanceChanged(bool isClubAccountPastDue)
        {
            var eventArgs = new OverdueBalanceChangedEventArgs(isClubAccountPastDue);

            // The name must match the event's name for the handlers added through the event
            // accessor to be found; nameof keeps the two in step.
            _weakEventManager.HandleEvent(this, eventArgs, nameof(OverdueBalanceChanged));
        }

        #region Tracking

        /// <summary>
        /// Page name that is used on Google Analytics.
        /// </summary>
        private string ScreenNameGA => featureAvailability.IsOverdueBalance2024Implementation()
            ? AnalyticsScreenName.OverdueBalanceScreenName
            : AnalyticsScreenName.PastDuePopover;

        /// <summary>
        /// Track getClubAccountBalance PFX call
        /// </summary>
        /// <param name="response"></param>
        private void TrackGetClubAccountBalance(PFXServicesResponse<PF.Models.DTO.PFX.MobileService.PfxClubAccountBalance> response)
        {
            // The location is the manager's analytics location with the called method's name
            // appended.
            var apiLocation = AnalyticsLocation.OverdueBalanceManager + ".GetClubAccountBalance";
            // The endpoint path is the member-service path concatenated with the method name.
            analyticsService.TrackPFXMemberServiceCall(ScreenNameGA, apiLocation, PFVersionInfo.PFXMemberServicePath + MethodName.GetClubAccountBalance, false, response);
            // The null-conditional chain yields null headers instead of throwing when the
            // response, its HttpResponse or its Message is null.
            TrackPFXServiceCallToCrashlytics(nameof(MemberService.GetClubAccountBalance),
                                             response,
                                             "MembershipID",
                                             response?.HttpResponse?.Message?.Headers,
                                             null);
        }

        /// <summary>
        /// Track getOverduePayment PFX call
        /// </summary>
        /// <param name="response"></param>
        private void TrackGetOverduePayment(PFXServicesResponse<LORVINOR.Models.DTO.PFX.MobileService.PfxOverduePayments> response)
        {
            var apiLocation = AnalyticsLocation.OverdueBalanceManager + ".GetOverduePayment";
            // Uses the mobile-service analytics tracker, while the path is still built from the
            // member-service path plus the method name.
            analyticsService.TrackPFXMobileServiceCall(ScreenNameGA, apiLocation, PFVersionInfo.PFXMemberServicePath + MethodName.GetOverduePayment, false, response);
            // As with the balance call, missing response parts give null headers rather than an
            // exception.
            TrackPFXServiceCallToCrashlytics(nameof(MemberService.GetOverduePayment),
                                             response,
                                             "MembershipID",
                                             response?.HttpResponse?.Message?.Headers,
                                             null);
        }

        #endregion
    }
}
