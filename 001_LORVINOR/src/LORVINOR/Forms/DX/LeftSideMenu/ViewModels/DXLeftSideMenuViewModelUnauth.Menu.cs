/*
 * Builds the side menu for someone who is not signed in. It has a single log-in entry, a club
 * group with one find-a-club link and a legal group with terms and privacy links. The constructor
 * puts the log-in command into the only mobile menu item. CreateMenuItemsHandlers maps each link
 * action to what it opens, and it takes the legal addresses from the cached content pages.
 */
using BradeNor;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DashboardMenus.MenuItemHandlers;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms.DX.LeftSideMenu.ViewModels
{
    /// <summary>
    /// The visitor's side menu: signing in, clubs, help and legal sections.
    /// </summary>
    public partial class DXLeftSideMenuViewModelUnauth
    {
        /// <summary>
        /// The base receives null in the slot between appConfiguration and dialogService, and the
        /// onboarding router is stored here rather than passed on.
        /// </summary>
        public DXLeftSideMenuViewModelUnauth(IPFX pfxService, IUserManager userManager, IFeatureAvailability featureAvailability,
            IStateMachine stateMachine, IHeaderManageable headerManageable, ICacheService cachingService,
            IContentfulService contentfulService, IEssentialsService essentialsService, IDeviceService deviceService,
            IAppInboxService appInboxService, IAppConfiguration appConfiguration, IDialogService dialogService, IOnboardRouter onboardRouter)
            : base(pfxService, userManager, featureAvailability, stateMachine, headerManageable, cachingService, contentfulService,
                essentialsService, deviceService, appInboxService, appConfiguration, null, dialogService)
        {
            _onboardRouter = onboardRouter;
            // The command navigates to the email step, passing true, and the log-in menu item
            // below reuses this same command.
            CreateAccountCommand = new AsyncCommand(() => StateMachine.NavigateToEmailAsync(true));
            MyClubMenuGroup = GroupedMenuItemViewModel.From(CreateClubGroup());
            LegalMenuGroup = GroupedMenuItemViewModel.From(CreateLegalGroup());
            // Any items the base constructor put into MenuItems are dropped, so the mobile menu
            // holds exactly one group with the log-in entry.
            MenuItems.Clear();
            MenuItems.Add(new MobileMenuGroup { Items = [new() { Text = Strings.LogIn, Command = CreateAccountCommand }] });
        }

        /// <summary>
        /// The information group has a title and a type but no items.
        /// </summary>
        protected override MenuGroup CreateInfoGroup() => new(Strings.MyInformation, MenuGroupType.MyAccount, null);

        protected override MenuGroup CreateClubGroup() => new(Strings.MyClubText, MenuGroupType.MyClub, null)
        {
            new MenuItem(Strings.FindAClubText, MenuItemViewModel.LinkAction.FindAClub),
        };

        MenuGroup CreateLegalGroup() => new(Strings.LegalText, MenuGroupType.Legal, null)
        {
            new MenuItem(Strings.TermsOfUseText, MenuItemViewModel.LinkAction.TermsOfUse, externalLinkIconVisible: () => true),
            new MenuItem(Strings.PrivacyPolicyText, MenuItemViewModel.LinkAction.Privacy, externalLinkIconVisible: () => true),
        };

        /// <summary>
        /// The legal entries open their web pages (addresses from the app's content pages); finding a
        /// club opens its page.
        /// </summary>
        protected override Dictionary<MenuItemViewModel.LinkAction, MenuItemHandler> CreateMenuItemsHandlers()
        {
            var services = MauiProgram.Services;
            var pages = services.GetRequiredService<ICacheService>().Pages;
            var handlers = new Dictionary<MenuItemViewModel.LinkAction, MenuItemHandler>();
            // Each legal action is looked up in the cached pages by its enum name, for example
            // "TermsOfUse"; when that key is missing, the action gets no handler at all.
            foreach (var action in new[] { MenuItemViewModel.LinkAction.TermsOfUse, MenuItemViewModel.LinkAction.Privacy })
                if (pages.TryGetValue(action.ToString(), out var url))
                    handlers[action] = new OpenLinkItemHandler(services.GetRequiredService<INavigationService>(), url, services.GetRequiredService<IDeviceService>(),
                        services.GetRequiredService<ILocalizationResourceManager>(), services.GetRequiredService<INativeUIService>());
            // Find a club is always mapped, and its lambda builds a new ChooseAClubPage in
            // find-a-club mode each time the handler invokes it.
            handlers[MenuItemViewModel.LinkAction.FindAClub] = new OpenPageItemHandler(services.GetRequiredService<INavigationService>(), () => new BradeNor.DX.ChooseClub.Views.ChooseAClubPage(ChooserMode.FindAClub));
            return handlers;
        }
    }
}
