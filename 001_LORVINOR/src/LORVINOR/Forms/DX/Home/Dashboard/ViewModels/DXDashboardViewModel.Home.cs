using BradeNor;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Forms.DX.ReferFriend;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Forms.Services;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using MonkeyCache;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    /// <summary>
    /// The member's dashboard: it loads the member's home screen from the backend, then builds its
    /// sections from the member's plan (features) and lays them out.
    /// </summary>
    public partial class DXDashboardViewModel
    {
        private readonly DashboardScrollView _rootScrollView = new();
        private readonly NetworkStatusRefreshView _networkStatusRefreshView = new();
        private readonly LottieLoadingLayout _lottieLoadingLayout = new();
        private readonly NetworkService _networkService = new();
        private readonly UserIdService _useIdService = new();

        public DXDashboardViewModel(IUserManager userManager, IPFX pfxService, IFeatureAvailability featureAvailability,
            INavigationService navigationService, IAppConfiguration appConfiguration, IOnboardRouter onboardRouter,
            IAppInboxService appInboxService, INotificationCounterService counterService, IDeprecationService deprecationService,
            IDialogService dialogService, INativeUIService nativeUIService, IDeeplinkService deeplinkService,
            IBlackCardGuestManager bcgManager = null, IReferAFriendCheckerService referAFriendCheckerService = null,
            IDayPassCheckerService dayPassCheckerService = null, IWorkoutsService workoutsService = null, IPerksService perksService = null,
            IFavoriteClubsCacheService favoriteClubsCacheService = null, IOverdueBalanceManager overdueBalanceManager = null,
            IBillingServiceManager billingServiceManager = null)
            : base(deprecationService, dialogService, nativeUIService, featureAvailability, deeplinkService)
        {
            _userManager = userManager;
            _pfxService = pfxService;
            _featureAvailability = featureAvailability;
            _navigationService = navigationService;
            _appConfiguration = appConfiguration;
            _onboardRouter = onboardRouter;
            _appInboxService = appInboxService;
            _counterService = counterService;
            _bcgManager = bcgManager;
            _referAFriendCheckerService = referAFriendCheckerService;
            _dayPassCheckerService = dayPassCheckerService;
            _workoutsService = workoutsService;
            _perksService = perksService;
            _favoriteClubsCacheService = favoriteClubsCacheService;
            _overdueBalanceManager = overdueBalanceManager;
            _billingServiceManager = billingServiceManager;
            HeroViewModel = new DXHeroViewModel(userManager, featureAvailability, deeplinkService, counterService, appInboxService);
            CheckInSectionViewModel = new DXClubCapacitySectionViewModel(pfxService, userManager, dialogService, featureAvailability, appConfiguration);
            Subscribe();
            _ = RunSafeAsyncTask(LoadHomeScreenAsync);
        }

        /// <summary>
        /// The sections as the dashboard builds them, each with the page data it reads.
        /// </summary>
        public List<DashboardSectionRenderModel> DashboardSectionsViewModels { get; } = new();

        public PageData PageData { get; } = new();

        private bool Loading { get; set; }

        /// <summary>
        /// Reads the member's home screen and member info (and their details, at a start that signed in
        /// before), keeps the member's club with how full it
        /// is, and builds the sections; the hero and the club capacity refresh from the new data.
        /// </summary>
        private async Task LoadHomeScreenAsync()
        {
            Loading = true;
            var response = await _pfxService.GetHomeScreen();
            await _userManager.RefreshUserInfo();
            if (_userManager.CurrentUserDetails is null)
                await _userManager.RefreshUserDetailsFromServer();
            if (response.HasValue)
            {
                var screen = response.Response;
                PageData.Screen = new PFXServicesResponse<BffHomeScreen>(response);
                _featureAvailability.Update(screen);
                _perkBehaviour = screen.Features.Included.Contains(nameof(FFPerkMemberBehaviour)) ? new FFPerkMemberBehaviour() : new PerkMemberBehaviour();
                DataProvider.CoreDataBase = new CoreDataBase
                {
                    PrimaryClub = screen.Club is null ? null : new Metadata { Id = screen.Club.Id },
                    CheckedIn = screen.Club?.CheckedIn == true
                };
                if (screen.Club is { } club)
                    Barrel.Current.Add(Constants.REALM_CLUBS_LIST, JSONUtilities.SerializeToString(new[]
                    {
                        new Clubs { Metadata = new Metadata { Id = club.Id }, Name = club.Name, ClubOccupancy = club.Occupancy, ClubOccupancyColor = club.OccupancyColor }
                    }), TimeSpan.FromDays(1));
            }
            Loading = false;
            HeroViewModel.RefreshData();
            CheckInSectionViewModel.RefreshData();
            InitViewModels();
        }

        /// <summary>
        /// Puts the laid-out sections on the dashboard and has each fill itself from the page data.
        /// </summary>
        private void ApplyLayout(DashboardLayout layout, RequestType requestType)
        {
            var sections = new List<ViewModelBase>();
            foreach (var entry in layout.Entries)
            {
                var section = entry.Kind switch
                {
                    DashboardLayoutEntryKind.Section when entry.Index < DashboardSectionsViewModels.Count => DashboardSectionsViewModels[entry.Index].ParentSectionViewModel,
                    DashboardLayoutEntryKind.CallToAction => new DXCtaCardViewModel(entry.Template),
                    DashboardLayoutEntryKind.Workouts => DashboardSectionsViewModels.Select(s => s.ParentSectionViewModel).OfType<DXWorkoutsSectionViewModel>().FirstOrDefault(),
                    DashboardLayoutEntryKind.DayPass when _featureAvailability.IsIncluded("DayPass") => new DXDayPassSectionViewModel(_navigationService, PageData),
                    DashboardLayoutEntryKind.NoWifi when _networkStatusRefreshView.IsOffline => new DXNoWifiSectionViewModel(),
                    _ => null
                };
                if (section is not null && !sections.Contains(section))
                    sections.Add(section);
            }
            foreach (var section in sections.OfType<IHomeSection>())
                section.RefreshData();
            DashboardSectionViewModels = sections;
        }

        protected override Task RegionChangedHandler() => LoadHomeScreenAsync();

        /// <summary>
        /// A member with an overdue balance goes to billing; the app has no billing page to go to yet.
        /// </summary>
        private Task CheckBillingPageRedirect() => Task.CompletedTask;

        /// <summary>
        /// The membership plans the empty dashboard offers; the app has no plans page to open yet.
        /// </summary>
        private void GotoMembershipPlans()
        {
        }

        /// <summary>
        /// The tutorials section shows while the member's plan includes tutorials.
        /// </summary>
        private void UpdateTutorialVisibilityValues()
        {
            foreach (var tutorials in DashboardSectionsViewModels.Select(s => s.ParentSectionViewModel).OfType<DXTutorialsSectionViewModel>())
                tutorials.IsVisible = _featureAvailability.TutorialsFeatureEnabled;
        }

        private void OnUserMappingsChanged(object sender, EventArgs e) => _ = RunSafeAsyncTask(LoadHomeScreenAsync);

        private void OnConnectivityChanged(object sender, Microsoft.Maui.Networking.ConnectivityChangedEventArgs e) => _networkStatusRefreshView.Refresh();

        private void OnHomeScreenRefreshMessage(HomeScreenRefreshMessage message) => _ = RunSafeAsyncTask(LoadHomeScreenAsync);

        private void OnTicketUpdatedMessage(TicketUpdatedMessage message) => CheckInSectionViewModel?.RefreshData();

        private void OnPasscodeClosedMessage(PasscodeClosedMessage message) => HeroViewModel?.PlayAnimation();

        private void OnSwitchClubAnimationEventHandler(object sender, EventArgs e) => HeroViewModel?.PlayAnimation();
    }
}
