/*
 * Side menu view model for signed-in members. The constructor stores services, builds the share
 * and other commands, takes the unread count and then builds the four menu groups. Each menu entry
 * names a link action, and CreateMenuItemsHandlers maps link actions to handlers. Locked club
 * entries are decided by feature availability through predicates. The inbox badge is kept current
 * by NotificationHubManager_PropertyChanged, which updates the group before the bound count.
 */
using System.Windows.Input;
using BradeNor;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DashboardMenus.MenuItemHandlers;
using LORVINOR.Forms.Upgrade;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms.DX.LeftSideMenu.ViewModels
{
    /// <summary>
    /// The signed-in member's side menu: their information, their club, help and legal sections,
    /// and the menu's own entries (link membership, buy a day pass, share the app).
    /// </summary>
    public partial class DXLeftSideMenuViewModel
    {
        private readonly IStateMachine _stateMachine;
        private readonly SecurityHubManager _securityHubManager;
        private readonly AppView _view;
        private AccountCircleViewModel _accountCircleVM;
        private const string LogEventNullString = "Null";

        public DXLeftSideMenuViewModel(IPFX pfxService, IUserManager userManager, IFeatureAvailability featureAvailability,
            IStateMachine stateMachine, IHeaderManageable headerManageable, ICacheService cachingService,
            IContentfulService contentfulService, IEssentialsService essentialsService, IDeviceService deviceService,
            IAppInboxService appInboxService, IAppConfiguration appConfiguration, IDialogService dialogService, ApiClient api,
            IMembershipUpgradeHandler membershipUpgradeHandler = null, IOverdueBalanceManager overdueBalanceManager = null,
            IPerksService perksService = null)
            : base(pfxService, userManager, featureAvailability, stateMachine, headerManageable, cachingService, contentfulService,
                essentialsService, deviceService, appInboxService, appConfiguration, membershipUpgradeHandler, dialogService)
        {
            _stateMachine = stateMachine;
            _overdueBalanceManager = overdueBalanceManager;
            _perksService = perksService;
            // The security hub manager and the AppView are created here for each view model rather
            // than taken from the container.
            _securityHubManager = new SecurityHubManager(featureAvailability);
            _view = new AppView(api, dialogService, userManager);
            // The cast gives null when the inbox service does not also implement
            // INotificationCounterService.
            NotificationCounterService = appInboxService as INotificationCounterService;
            // Shares the configured app URL under the localized menu title.
            ShareAppCommand = new AsyncCommand(() => Share.Default.RequestAsync(new ShareTextRequest { Title = AppStrings.MenuShareApp, Uri = appConfiguration.ShareAppUrl }));
            InitCommands();
            // The unread count is set before the groups are built, so the inbox entry's count
            // lambda reads a value from the first draw.
            UnreadMessages = NotificationHubManager.Instance.UnreadMessages;
            MyInformationMenuGroup = GroupedMenuItemViewModel.From(CreateInfoGroup());
            MyClubMenuGroup = GroupedMenuItemViewModel.From(CreateClubGroup());
            HelpMenuGroup = GroupedMenuItemViewModel.From(CreateHelpGroup());
            LegalMenuGroup = GroupedMenuItemViewModel.From(CreateLegalGroup());
        }

        public ICommand ShareAppCommand { get; }

        /// <summary>
        /// A locked entry offers the upgrade, or tells the member which plan includes it.
        /// </summary>
        public ICommand LockedItemCommand => new AsyncCommand(() => PlanUpgrade.OfferAsync(nameof(LockedItemCommand)));

        public bool Appearing { get; set; }

        public AccountCircleViewModel AccountCircleVM
        {
            get => _accountCircleVM;
            set => SetProperty(ref _accountCircleVM, value);
        }

        /// <summary>
        /// The inbox entry's badge reads UnreadMessages through a lambda, so it shows the count at
        /// the time it is asked. OpenAccountDetails has no entry in CreateMenuItemsHandlers.
        /// </summary>
        protected override MenuGroup CreateInfoGroup() => new(Strings.MyInformation, MenuGroupType.MyAccount, null)
        {
            new MenuItem(Strings.MyMembershipText, MenuItemViewModel.LinkAction.MyMembership),
            new MenuItem(Strings.MyPersonalDetails, MenuItemViewModel.LinkAction.DXPersonalDetails),
            new MenuItem(Strings.MyBillingInfoAndBalance, MenuItemViewModel.LinkAction.BillingInfoAndBalance),
            new MenuItem(Strings.CheckInHistoryText, MenuItemViewModel.LinkAction.CheckInHistory),
            new MenuItem(Strings.InboxText, MenuItemViewModel.LinkAction.OpenMessagesCenter, notificationsAmount: () => UnreadMessages),
            new MenuItem(Strings.DeleteAppAccount, MenuItemViewModel.LinkAction.OpenAccountDetails),
        };

        /// <summary>
        /// Classes and haircuts are part of some plans only; for other members they show locked.
        /// </summary>
        protected override MenuGroup CreateClubGroup() => new(Strings.MyClubText, MenuGroupType.MyClub, null)
        {
            new MenuItem(Strings.FindAClubText, MenuItemViewModel.LinkAction.FindAClub),
            new MenuItem(Strings.Club_Details, MenuItemViewModel.LinkAction.ClubDetails),
            new MenuItem(Strings.Club_Capacity_Text, MenuItemViewModel.LinkAction.ClubCapacity),
            new MenuItem(Strings.ScheduleClass, MenuItemViewModel.LinkAction.PFClasses, () => FeatureAvailability.IsIncluded(nameof(MenuItemViewModel.LinkAction.PFClasses))),
            new MenuItem(Strings.Amenity_BCFreeHairCuts_Text, MenuItemViewModel.LinkAction.PFCuts, () => FeatureAvailability.IsIncluded(nameof(MenuItemViewModel.LinkAction.PFCuts))),
        };

        /// <summary>
        /// An internal build (the IsInternalBuild setting) offers its debug pages here too.
        /// </summary>
        MenuGroup CreateHelpGroup()
        {
            // FAQ and support always appear. The debug entry is added only when the setting is on,
            // and its label is the action's name, Debug, not a localized string.
            var group = new MenuGroup(Strings.ClubAndMemberSupportText, MenuGroupType.Help, null)
            {
                new MenuItem(Strings.FAQText, MenuItemViewModel.LinkAction.Faq),
                new MenuItem(Strings.SupportRequest, MenuItemViewModel.LinkAction.AppSupport),
            };
            if (Core.Settings.IsInternalBuild)
                group.Add(new MenuItem(nameof(MenuItemViewModel.LinkAction.Debug), MenuItemViewModel.LinkAction.Debug));
            return group;
        }

        /// <summary>
        /// Both legal entries always show the external link icon.
        /// </summary>
        MenuGroup CreateLegalGroup() => new(Strings.LegalText, MenuGroupType.Legal, null)
        {
            new MenuItem(Strings.TermsOfUseText, MenuItemViewModel.LinkAction.TermsOfUse, externalLinkIconVisible: () => true),
            new MenuItem(Strings.PrivacyPolicyText, MenuItemViewModel.LinkAction.Privacy, externalLinkIconVisible: () => true),
        };

        /// <summary>
        /// My membership, check-in history, the club's classes, haircuts, finding a club, the home club's
        /// details and the capacity of the member's clubs (their favourites) open their pages; the legal
        /// entries open their web pages (addresses from the app's content pages); FAQ offers
        /// the upgrade. Entries whose pages are not in the app yet have no handler.
        /// </summary>
        protected override Dictionary<MenuItemViewModel.LinkAction, MenuItemHandler> CreateMenuItemsHandlers()
        {
            // Services are resolved each time the handlers are built. GetRequiredService throws if
            // a service is missing, so every service used here must be registered.
            var services = MauiProgram.Services;
            var navigationService = services.GetRequiredService<INavigationService>();
            var pages = services.GetRequiredService<ICacheService>().Pages;
            var handlers = new Dictionary<MenuItemViewModel.LinkAction, MenuItemHandler>();
            // Terms of use and privacy get a handler only when the cached pages hold a URL under
            // the action's name, TermsOfUse or Privacy; without one the entry has no handler.
            foreach (var action in new[] { MenuItemViewModel.LinkAction.TermsOfUse, MenuItemViewModel.LinkAction.Privacy })
                if (pages.TryGetValue(action.ToString(), out var url))
                    handlers[action] = new OpenLinkItemHandler(navigationService, url, services.GetRequiredService<IDeviceService>(),
                        services.GetRequiredService<ILocalizationResourceManager>(), services.GetRequiredService<INativeUIService>());
            // The pages are passed as factories, so none is built while the handlers are being
            // made.
            handlers[MenuItemViewModel.LinkAction.MyMembership] = new OpenPageItemHandler(navigationService, () => new DXMembershipPage());
            handlers[MenuItemViewModel.LinkAction.DXPersonalDetails] = new OpenPageItemHandler(navigationService, () => new BradeNor.DX.PersonalDetails.Details.PersonalDetailsPage());
            // The inbox page gets a view model made through ActivatorUtilities, which fills its
            // constructor from the registered services.
            handlers[MenuItemViewModel.LinkAction.OpenMessagesCenter] = new OpenPageItemHandler(navigationService, () => new Messages.InboxMessagesPage
            {
                BindingContext = ActivatorUtilities.CreateInstance<BradeNor.DX.Messages.Models.InboxMessagesViewModel>(services)
            });
            handlers[MenuItemViewModel.LinkAction.AppSupport] = new OpenPageItemHandler(navigationService, () => new BradeNor.DX.Support.DXSupportRequestPage());
            handlers[MenuItemViewModel.LinkAction.CheckInHistory] = new OpenPageItemHandler(navigationService, () => new DX.CheckInHistory.Views.DXCheckInHistoryPage());
            handlers[MenuItemViewModel.LinkAction.BillingInfoAndBalance] = new OpenPageItemHandler(navigationService, () => new BradeNor.BillingInfo.Views.BillingInfoAndBalancePage());
            // Classes go through a booking handler that takes the user manager, not a page
            // factory.
            handlers[MenuItemViewModel.LinkAction.PFClasses] = new OpenBookASessionItemHandler(navigationService, UserManager);
            // The haircut page's view model is set through its ViewModel property and is also
            // built by ActivatorUtilities.
            handlers[MenuItemViewModel.LinkAction.PFCuts] = new OpenPageItemHandler(navigationService, () => new DX.MembershipBenefits.Views.ZNScheduleACutPage
            {
                ViewModel = ActivatorUtilities.CreateInstance<DX.MembershipBenefits.ViewModels.ZNScheduleACutViewModel>(services)
            });
            handlers[MenuItemViewModel.LinkAction.FindAClub] = new OpenPageItemHandler(navigationService, () => new BradeNor.DX.ChooseClub.Views.ChooseAClubPage(ChooserMode.FindAClub));
            handlers[MenuItemViewModel.LinkAction.ClubDetails] = new OpenPageItemHandler(navigationService, () => new BradeNor.DX.ChooseClub.Views.ClubDetailsPage());
            handlers[MenuItemViewModel.LinkAction.ClubCapacity] = new OpenPageItemHandler(navigationService, () => new DX.Views.DXFavoriteClubsPage());
            // Tied to the same setting as the debug entry in CreateHelpGroup, so the entry and its
            // handler appear together.
            if (Core.Settings.IsInternalBuild)
                handlers[MenuItemViewModel.LinkAction.Debug] = new OpenPageItemHandler(navigationService, () => new TemporaryControlsPage());
            // The FAQ handler exists only when an upgrade handler is registered; otherwise
            // GetService returns null and FAQ has no handler.
            if (services.GetService<IMembershipUpgradeHandler>() is not null)
                handlers[MenuItemViewModel.LinkAction.Faq] = new OpenFaqItemHandler(navigationService);
            return handlers;
        }

        private async Task UpdateAccountInfoAsync()
        {
            // User details are fetched from the server only when none are held; the profile name
            // is reloaded either way.
            if (UserManager.CurrentUserDetails is null)
                await UserManager.RefreshUserDetailsFromServer();
            ReloadProfileName();
        }

        /// <summary>
        /// The inbox entry's badge follows the count; it changes before UnreadMessages, which the page redraws on.
        /// </summary>
        private void NotificationHubManager_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Runs for any property the hub reports, because the property name is not checked.
            MyInformationMenuGroup.Update(MenuItemViewModel.LinkAction.OpenMessagesCenter, NotificationHubManager.Instance.UnreadMessages);
            UnreadMessages = NotificationHubManager.Instance.UnreadMessages;
        }
    }
}
