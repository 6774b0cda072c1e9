/*
 * Builds the home dashboard from an ordered list of section kinds and turns it into a layout.
 * InitViewModels picks the order and creates one render model per entry through
 * RefreshSectionsViewModels. It then waits for Loading to clear, builds the layout with
 * DXDashboardLayoutBuilder, and falls back to an empty view when no sections exist. PageAppearing
 * and PageDisappearing forward to visible sections and keep _isCurrentScreen, which OnAppResumed
 * reads. User-detail and pinned-club events rebuild the sections and restore the default layout.
 * OnPageCleanup releases the sections and detaches every handler that Subscribe attached.
 */
using MvvmHelpers.Commands;
using MvvmHelpers.Interfaces;
using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Interfaces;
using static LORVINOR.Core.UserManager;
using LORVINOR.Forms.Services;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LORVINOR.Forms.DX.ReferFriend;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXDashboardViewModel : DXDashboardViewModelBase
    {
        private readonly IUserManager _userManager;
        private readonly IPFX _pfxService;
        private readonly IFeatureAvailability _featureAvailability;
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Decides whether Benefits or FeaturedPerks comes first, and which perks view model fills
        /// the FeaturedPerks slot.
        /// </summary>
        private IPerkMemberBehaviour _perkBehaviour;
        /// <summary>
        /// Stays false until the first PageAppearing call. That first call only resets the current
        /// club and returns.
        /// </summary>
        private bool _firstDashboardAppearing;
        /// <summary>
        /// Set true by PageAppearing (after its first call) and false by PageDisappearing, so
        /// OnAppResumed replays appearing only while the dashboard is on screen.
        /// </summary>
        private bool _isCurrentScreen;
        private readonly IAppConfiguration _appConfiguration;
        private readonly IOnboardRouter _onboardRouter;
        private readonly IDayPassCheckerService _dayPassCheckerService;
        private readonly IReferAFriendCheckerService _referAFriendCheckerService;
        private readonly IWorkoutsService _workoutsService;
        private readonly IPerksService _perksService;
        private readonly IFavoriteClubsCacheService _favoriteClubsCacheService;
        private readonly IOverdueBalanceManager _overdueBalanceManager;
        private readonly IBlackCardGuestManager _bcgManager;
        private readonly IAppInboxService _appInboxService;
        private readonly IBillingServiceManager _billingServiceManager;
        private readonly INotificationCounterService _counterService;


        /// <summary>
        /// Section kinds the dashboard can hold; their position in _sectionOrder sets the order in
        /// which section view models are created.
        /// </summary>
        public enum DashboardSection
        {
            MembershipPlans,
            Benefits,
            CTACarousel,
            FeaturedPerks,
            Workouts,
            Tutorials,
            JustForYou,
            VirtualTour,
            DayPass
        }
        
        /// <summary>
        /// Returns the same list instance as _sectionOrder; it stays null until InitViewModels runs
        /// with a current user.
        /// </summary>
        public List<DashboardSection> DashboardSections => _sectionOrder;

        private List<DashboardSection> _sectionOrder;

        /// <summary>
        /// Sets up the dashboard each time it comes into view. From the second call on, it resets
        /// ticket busy flags, notifies the visible sections, then runs the base logic and raises an
        /// "appeared" event.
        /// </summary>
        public override void PageAppearing()
        {
            _rootScrollView.CanScroll = true;

            // The billing redirect check starts without being awaited, so the rest of this method
            // runs before it finishes.
            _ = CheckBillingPageRedirect();

            // On the first appearance the current club id and club are cleared and the method
            // returns early. In that case _isCurrentScreen stays false, sections get no
            // PageAppearing, and no "appeared" event is raised.
            if (!_firstDashboardAppearing)
            {
                PerkUpdateService.SetCurrentClubId(null);
                ClubService.SetCurrentClub(null);
                _firstDashboardAppearing = true;
                return; //Skip the first time for performance optimization
            }

            _isCurrentScreen = true;
            
            _networkStatusRefreshView.Refresh();
            
            // Only the first section that implements IHomeTicketContainer has its banner busy flag
            // reset. Its proximity flag is reset too, if it also implements
            // IHomeTicketUponArrivalContainer.
            var ticketingSectionViewModel =
                DashboardSectionsViewModels.OfType<IHomeTicketContainer>().FirstOrDefault();
            if (ticketingSectionViewModel?.BannerViewModel != null)
                ticketingSectionViewModel.BannerViewModel.IsBusy = false;
            if (ticketingSectionViewModel is IHomeTicketUponArrivalContainer ticketingProximitySectionViewModel)
            {
                if (ticketingProximitySectionViewModel.ProximityViewModel != null)
                    ticketingProximitySectionViewModel.ProximityViewModel.IsBusy = false;
            }

            // Sections whose parent view model is hidden, or entries that are null, are skipped;
            // the callback returns true for every entry.
            DashboardSectionsViewModels.RunMainThreadWithoutCancellation(ctr =>
            {
                if (ctr?.ParentSectionViewModel?.IsVisible == true)
                    ctr.PageAppearing();
                return true;
            }, true);

            // The base logic runs only after every visible section has received PageAppearing.
            base.PageAppearing();

            CrossPlatformEventService.InvokeEvent(nameof(DXDashboardViewModel), new { Page = nameof(DXDashboardViewModel), Action = "appeared" });
        }
        
        public override void PageDisappearing()
        {
            // Cleared first so that an app resume while another page is shown does not call
            // PageAppearing.
            _isCurrentScreen = false;
            _networkStatusRefreshView.Refresh();
            
            DashboardSectionsViewModels.RunMainThreadWithoutCancellation(ctr =>
            {
                if (ctr?.ParentSectionViewModel?.IsVisible == true)
                    ctr.PageDisappearing();
                return true;
            });

            base.PageDisappearing();
            
            CrossPlatformEventService.InvokeEvent(nameof(DXDashboardViewModel), new { Page = nameof(DXDashboardViewModel), Action = "disappeared" });
        }

        /// <summary>
        /// Each section is cleaned up before the list is cleared. Handlers are then detached, so no
        /// event can rebuild sections after cleanup.
        /// </summary>
        public override void OnPageCleanup()
        {
            foreach (var vm in DashboardSectionsViewModels)
            {
                vm.OnPageCleanup();
            }
            
            DashboardSectionsViewModels.Clear();
            Unsubscribe();
        }

        /// <summary>
        /// Does nothing when there is no current user, leaving _sectionOrder as it was. Example:
        /// for an FF perk member with all three feature flags on, the order is Benefits,
        /// FeaturedPerks, Workouts, Tutorials, JustForYou, VirtualTour, CTACarousel,
        /// MembershipPlans (8 entries). A non-FF member with the flags off gets FeaturedPerks,
        /// Benefits, JustForYou, CTACarousel, MembershipPlans (5 entries).
        /// </summary>
        private void InitViewModels()
        {
            if (_userManager.CurrentUserInfo is null)
                return;
            
            _sectionOrder = new List<DashboardSection>();
            
            if (_perkBehaviour is FFPerkMemberBehaviour)
            {
                _sectionOrder.Add(DashboardSection.Benefits);
                _sectionOrder.Add(DashboardSection.FeaturedPerks);
            }
            else
            {
                _sectionOrder.Add(DashboardSection.FeaturedPerks);
                _sectionOrder.Add(DashboardSection.Benefits);
            }

            if (FeatureAvailability.WorkoutsFeatureEnabled)
                _sectionOrder.Add(DashboardSection.Workouts);
            
            if (FeatureAvailability.TutorialsFeatureEnabled)
                _sectionOrder.Add(DashboardSection.Tutorials);
            
            _sectionOrder.Add(DashboardSection.JustForYou);

            if (FeatureAvailability.VirtualTourFeatureEnabled)
                _sectionOrder.Add(DashboardSection.VirtualTour);
            
            // CTACarousel and MembershipPlans are always added last. DayPass is never added here,
            // so its section view model is not created from this list.
            _sectionOrder.Add(DashboardSection.CTACarousel);
            _sectionOrder.Add(DashboardSection.MembershipPlans);

            RefreshSectionsViewModels();
            
            PFXServicesResponse<BffHomeScreen>? cachedResponse = null;

            // The first section's Screen is reused as the cached response only when no section is
            // a visible IPagerVisually with KeepShow set. Otherwise cachedResponse stays null, and
            // BuildScreenLayout restores the default layout.
            if (!DashboardSectionsViewModels.Any(x => x.ParentSectionViewModel is
                    IPagerVisually { IsVisible: true, KeepShow: true }))
            {
                cachedResponse = DashboardSectionsViewModels.FirstOrDefault()?.Screen;
            }

            // The layout is built once Loading turns false. The wait is awaited, so the calling
            // thread is not blocked in the meantime.
            _ = BuildScreenLayoutWhenLoadedAsync(cachedResponse);
        }

        /// <summary>
        /// Polls Loading every 100 ms. If Loading never becomes false, the layout is never built
        /// and EmptyCheck never runs.
        /// </summary>
        private async Task BuildScreenLayoutWhenLoadedAsync(PFXServicesResponse<BffHomeScreen>? cachedResponse)
        {
            while (Loading)
            {
                //need to wait for proper time to build and apply layout otherwise the layout will skewed
                await Task.Delay(TimeSpan.FromMilliseconds(100));
            }
            
            BuildScreenLayout(cachedResponse);
            EmptyCheck();
        }

        /// <summary>
        /// Builds the layout with the main window's hit-test search radius. A null response, or one
        /// whose Result is null, restores the default mobile layout. Otherwise the layout is
        /// restored from the server result and sections are appended in a fixed order.
        /// </summary>
        private void BuildScreenLayout(PFXServicesResponse<BffHomeScreen>? response)
        {
            var builder = new DXDashboardLayoutBuilder(BradeNorApplication.Current.MainWindow.HitTestResultSearchRadius);

            if (response?.Result is null)
            {
                ApplyLayout(builder
                        .Begin(RequestType.Mobile)
                        .Restore()
                        .BuildLayout(),
                    RequestType.Mobile);
                return;
            }
            
            // Each CTA lambda returns a CTA from the current user info only when that CTA type is
            // available, and null otherwise. Each AddSection call has an always-true condition and
            // a fixed index from 0 to 4, so the indexed sections are placed between the CTA, day
            // pass and workouts blocks.
            ApplyLayout(builder
                .Begin(RequestType.Mobile)
                .Restore(response.Result)
            
                /*
                    Always maintain the order to ensure all dashboard blocks will appear in the correct sequence
                */
                .AddCTASection(x => x.IsCTAType3Available(out var ctx3) ? _userManager.CurrentUserInfo?.NewHeroCTA(ctx3) : null)
                .AddDayPassSection()
                .AddSection(() => true, () => 0)
                .AddWorkoutsSection()
                .AddSection(() => true, () => 1)
                .AddCTASection(x => x.IsCTAType2Available(out var ctx2) ? _userManager.CurrentUserInfo?.NewCTA(ctx2) : null)
                .AddSection(() => true, () => 2)
                .AddSection(() => true, () => 3)
                .AddSection(() => true, () => 4)
                .AddNoWifiSection()
                
                .BuildLayout(),
                RequestType.Mobile
            );
        }
        
        /// <summary>
        /// Shows the empty view only when no section models exist. Its predicate is true when more
        /// than four section kinds were ordered and the user is not an FF perk club member; for
        /// example, the 5-entry non-FF order above gives true. The loading animation is then
        /// stopped if it is still running.
        /// </summary>
        private void EmptyCheck()
        {
            if (DashboardSectionsViewModels.Count == 0)
                ScrollViewHelper.SetContentWithEmptyView(_userManager, 
                    () => DashboardSections.Count > 4 && !_perkBehaviour.IsFFPerkClubMember(), GotoMembershipPlans);

            if (_lottieLoadingLayout.IsLoading)
                _lottieLoadingLayout.StopLoading();

            UpdateTutorialVisibilityValues();
        }
        
        /// <summary>
        /// Waits 100 ms, then rebuilds on the synchronization context captured when the handler
        /// ran. TaskScheduler.FromCurrentSynchronizationContext throws InvalidOperationException if
        /// that thread has no context, so the event must arrive on such a thread.
        /// </summary>
        private void OnUserDetailsChanged(object sender, UserDetailsChangedEventArgs e)
        {
            Task.Delay(TimeSpan.FromMilliseconds(100)).ContinueWith(_ =>
            {
                RefreshSectionsViewModels();
                // Passing null makes BuildScreenLayout restore the default layout rather than
                // reuse a cached server response.
                BuildScreenLayout(null);
                EmptyCheck();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Rebuilds every section model from _sectionOrder, so InitViewModels must have set that
        /// list first. Feature flags are checked again here, so a flag turned off after the order
        /// was built skips its entry through continue.
        /// </summary>
        private void RefreshSectionsViewModels()
        {
            //Reset background color on theme changed. Need to set to proper default color
            _rootScrollView.Background = Brush.Default;

            DashboardSectionsViewModels.Clear();

            Type vmType;
            foreach (var type in _sectionOrder)
            {
                switch (type)
                {
                    case DashboardSection.MembershipPlans:
                        vmType = typeof(DXMembershipPlansSectionViewModel);
                        break;
                    case DashboardSection.Benefits:
                        vmType = typeof(DXBenefitsSectionViewModel);
                        break;
                    case DashboardSection.CTACarousel:
                        vmType = typeof(DXTheLatestSectionViewModel);
                        break;
                    case DashboardSection.FeaturedPerks:
                        // FF perk members get the flash-deals view model in this slot, and
                        // everyone else gets the featured-perks one.
                        if (_perkBehaviour is FFPerkMemberBehaviour)
                            vmType = typeof(DXFlashFitDealsSectionViewModel);
                        else
                            vmType = typeof(FeaturedPerksSectionViewModel);
                        break;
                    case DashboardSection.Workouts:
                        if (!FeatureAvailability.WorkoutsFeatureEnabled)
                            continue;
                        vmType = typeof(DXWorkoutsSectionViewModel);
                        break;
                    case DashboardSection.Tutorials:
                        if (!FeatureAvailability.TutorialsFeatureEnabled)
                            continue;
                        vmType = typeof(DXTutorialsSectionViewModel);
                        break;
                    case DashboardSection.JustForYou:
                        vmType = typeof(DXJustForYouSectionViewModel);
                        break;
                    case DashboardSection.VirtualTour:
                        if (!FeatureAvailability.VirtualTourFeatureEnabled)
                            continue;
                        vmType = typeof(DXVirtualTourViewModelBase);
                        break;
                    case DashboardSection.DayPass:
                        vmType = typeof(DXDayPassSectionViewModel);
                        break;
                    default:
                        continue;
                }

                // Activator.CreateInstance needs each chosen type to have a public constructor
                // taking the navigation service and PageData; without one it throws
                // MissingMethodException.
                DashboardSectionsViewModels.Add(
                    new DashboardSectionRenderModel
                    {
                        ParentSectionViewModel =
                            (ViewModelBase)Activator.CreateInstance(vmType, _navigationService, PageData),
                        PreInitAction = _ => { },
                        NavigationService = _navigationService,
                        PageData = PageData
                    }
                );
            }
        }

        /// <summary>
        /// Every handler attached here is detached in Unsubscribe, in the same order. Calling
        /// Subscribe twice without Unsubscribe would attach each handler twice.
        /// </summary>
        private void Subscribe()
        {
            base.Subscribe(_networkService, _networkStatusRefreshView);
            _userManager.UserDetailsChanged += OnUserDetailsChanged;
            _useIdService.User.MappingsChanged += OnUserMappingsChanged;
            _favoriteClubsCacheService.UserClubPinnedChanged += OnUserPinnedClubChanged;
            PFApp.ApplicationResumed += OnAppResumed;
            Microsoft.Maui.Networking.Connectivity.ConnectivityChanged += OnConnectivityChanged;
            CrossPlatformEventNotificationService.Subscribe<HomeScreenRefreshMessage>(OnHomeScreenRefreshMessage);
            CrossPlatformEventNotificationService.Subscribe<TicketUpdatedMessage>(OnTicketUpdatedMessage);
            CrossPlatformEventNotificationService.Subscribe<PasscodeClosedMessage>(OnPasscodeClosedMessage);

            if (_navigationService.MasterDetailPage() is DXMasterHamburgerMenuFlyoutRootPageViewModel shellViewModel)
            {
                shellViewModel.SwitchClubAnimationEventHandler += OnSwitchClubAnimationEventHandler;
            }
        }

        /// <summary>
        /// Unlike the user-details handler, this rebuild runs synchronously on whichever thread
        /// raises the event.
        /// </summary>
        private void OnUserPinnedClubChanged(object sender, UserPinnedClubChangedEventArgs e)
        {
            RefreshSectionsViewModels();
            BuildScreenLayout(null);
            EmptyCheck();
        }
        
        private void Unsubscribe()
        {
            base.Unsubscribe(_networkService, _networkStatusRefreshView);
            _userManager.UserDetailsChanged -= OnUserDetailsChanged;
            _useIdService.User.MappingsChanged -= OnUserMappingsChanged;
            _favoriteClubsCacheService.UserClubPinnedChanged -= OnUserPinnedClubChanged;
            PFApp.ApplicationResumed -= OnAppResumed;
            Microsoft.Maui.Networking.Connectivity.ConnectivityChanged -= OnConnectivityChanged;
            CrossPlatformEventNotificationService.Unsubscribe<HomeScreenRefreshMessage>(OnHomeScreenRefreshMessage);
            CrossPlatformEventNotificationService.Unsubscribe<TicketUpdatedMessage>(OnTicketUpdatedMessage);
            CrossPlatformEventNotificationService.Unsubscribe<PasscodeClosedMessage>(OnPasscodeClosedMessage);

            if (_navigationService.MasterDetailPage() is DXMasterHamburgerMenuFlyoutRootPageViewModel shellViewModel)
            {
                shellViewModel.SwitchClubAnimationEventHandler -= OnSwitchClubAnimationEventHandler;
            }
        }

        /// <summary>
        /// Replays the full appearing logic on resume, but only if the dashboard was the visible
        /// page when the app went to the background.
        /// </summary>
        private void OnAppResumed(object sender, EventArgs e)
        {
            if (_isCurrentScreen)
                PageAppearing();
        }
    }
}
