/*
 * Base view model for a side menu. Subclasses supply group builders and a map of per-action
 * handlers, which the constructor copies into MenuItemHandlers before filling MenuItems with the
 * four group slots. Taps go through NaviagteMenuItemClick: it logs the action, runs a matching
 * handler, optionally behind the state-machine guard, and otherwise falls back to a switch that
 * handles the account actions. Several write-only command setters use the assignment only as a
 * trigger to update a section's badge counts. The inbox subscription made in PageAppearing is
 * removed in PageDisappearing, so the two must stay paired.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Input;
using MarketingCloudSDK;
using Newtonsoft.Json;
using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DashboardMenus.MenuItemHandlers;
using LORVINOR.Forms.DX.LeftSideMenu.ViewModels;
using LORVINOR.Forms.Upgrade;
using BradeNor.Resources;
using BradeNor;
using QRCoder;
using static Microsoft.Maui.ApplicationModel.Permissions;
using Images = LORVINOR.Core.Constants.Images;

namespace LORVINOR.Forms;

public abstract class LeftSideMenuBase : ViewModelBase
{
    private ImageSource _profileImage;
    private string _profileName;
    private int _unreadMessages;
    private bool _anyNewPerks;
    private bool _isLoading;
    /// <summary>
    /// Filled once in the constructor from CreateMenuItemsHandlers and looked up by the tapped
    /// action.
    /// </summary>
    protected readonly Dictionary<MenuItemViewModel.LinkAction, MenuItemHandler> MenuItemHandlers = new();

    private readonly IPFX pfxService;
    private readonly IUserManager userManager;
    private readonly IFeatureAvailability featureAvailability;
    private readonly IStateMachine stateMachine;
    private readonly IHeaderManageable headerManageable;
    private readonly ICacheService cachingService;
    private readonly IContentfulService contentfulService;
    private readonly IEssentialsService essentialsService;
    private readonly IDeviceService deviceService;
    private readonly IAppInboxService appInboxService;
    private readonly IAppConfiguration appConfiguration;
    private readonly IMembershipUpgradeHandler membershipUpgradeHandler;
    private readonly IDialogService dialogService;
    /// <summary>
    /// Holds the group slots; entries can be null, which MenuGroups filters out.
    /// </summary>
    protected List<GroupedMenuItemViewModel> MenuItems;
    protected IPreviewModeService PreviewModeService;
    protected INotificationCounterService NotificationCounterService;
    private ICommand _openSettingsCommand;
    private ICommand _dismissTapped;
    private ICommand _clickedCommand;
    private ICommand _expandSubMenuCommand;
    private ICommand _logoutCommand;
    private ICommand _switchPreviewModeCommand;
    private ICommand _openFAQsCommand;
    private ICommand _openOurMissionCommand;
    private OptionalButtonModel _optionalButton;
    private GroupedMenuItemViewModel _myInformationMenuGroup;
    private GroupedMenuItemViewModel _myClubMenuGroup;
    private GroupedMenuItemViewModel _helpMenuGroup;
    private GroupedMenuItemViewModel _legalMenuGroup;

    private bool _isPFStoreVisible;
    private bool _isExtendedVisibility;

    protected abstract MenuGroup CreateInfoGroup();
    protected abstract MenuGroup CreateClubGroup();
    protected abstract Dictionary<MenuItemViewModel.LinkAction, MenuItemHandler> CreateMenuItemsHandlers();

    protected IPFX PfxService => pfxService;
    protected IUserManager UserManager => userManager;
    protected IFeatureAvailability FeatureAvailability => featureAvailability;
    protected IStateMachine StateMachine => stateMachine;
    protected IHeaderManageable HeaderManageable => headerManageable;
    protected ICacheService CachingService => cachingService;
    protected IContentfulService ContentfulService => contentfulService;
    protected IEssentialsService EssentialsService => essentialsService;
    protected IDeviceService DeviceService => deviceService;
    protected IAppInboxService AppInboxService => appInboxService;
    protected IAppConfiguration AppConfiguration => appConfiguration;
    protected IMembershipUpgradeHandler MembershipUpgradeHandler => membershipUpgradeHandler;
    protected IDialogService DialogService => dialogService;

    /// <summary>
    /// Each command is created on first read and the same instance is returned afterwards.
    /// </summary>
    public ICommand OpenSettingsCommand => _openSettingsCommand ??= new AsyncCommand(OpenSettings);
    public ICommand DismissTapped => _dismissTapped ??= new Command(SearchBarDismissTapped);
    
    public ICommand ClickedCommand => _clickedCommand ??= new AsyncCommand(NaviagteMenuItemClick);
    public ICommand ExpandSubMenuCommand => _expandSubMenuCommand ??= new Command<object>(ExpandSubMenu);
    public ICommand LogoutCommand => _logoutCommand ??= new AsyncCommand(UserLogout);
    public ICommand SwitchPreviewModeCommand => _switchPreviewModeCommand ??= new AsyncCommand(SwitchPreviewMode);
    public ICommand OpenFAQsCommand => _openFAQsCommand ??= new AsyncCommand(OpenFAQs);
    public ICommand OpenOurMissionCommand => _openOurMissionCommand ??= new AsyncCommand(OpenOurMission);

    public ICommand OpenPfStoreCommand
    {
        // The assigned command is not used; setting it resets the product-browsing item of the
        // first Shop group to zero, and does nothing if there is no such group.
        set => MenuItems
            .FirstOrDefault(item => item.GroupType == MenuGroupType.Shop)?
            .Update(MenuItemViewModel.LinkAction.OpenProductBrowsing, 0);
    }

    public ICommand OpenInboxCommand
    {
        // Marks the messages item of the first Info group with the value NotificationStateUtil
        // derives from InProgress, which also re-expands that group through Update.
        set => MenuItems
            .FirstOrDefault(item => item.GroupType == MenuGroupType.Info)?
            .Update(MenuItemViewModel.LinkAction.OpenMessagesCenter,
                NotificationStateUtil.TransformToLeftSideMenuValue(NotificationStatus.InProgress));
    }

    public ICommand OpenPerksCommand
    {
        set => MenuItems
            .FirstOrDefault(item => item.GroupType == MenuGroupType.Info)?
            .Update(MenuItemViewModel.LinkAction.OpenPerks,
                NotificationStateUtil.TransformToLeftSideMenuValue(NotificationStatus.InProgress));
    }

    public ICommand ReferAFriendCommand
    {
        // Acts only when a Shop group already contains a refer-a-friend item; visibility then
        // follows whether a non-null command was assigned.
        set
        {
            var menuItem = MenuItems
                .FirstOrDefault(item => item.GroupType == MenuGroupType.Shop)?
                .MenuItems.FirstOrDefault(item => item.OpenPage == MenuItemViewModel.LinkAction.OpenReferAFriend);

            if (menuItem != null)
            {
                menuItem.OpenPage = MenuItemViewModel.LinkAction.OpenReferAFriend;
                IsReferAFriendVisible = value != null;
            }
        }
    }

    public OptionalButtonModel OptionalButton
    {
        set => _optionalButton = value;
    }

    public GroupedMenuItemViewModel MyInformationMenuGroup
    {
        get => _myInformationMenuGroup;
        set => _myInformationMenuGroup = value;
    }

    public GroupedMenuItemViewModel MyClubMenuGroup
    {
        get => _myClubMenuGroup;
        set => _myClubMenuGroup = value;
    }

    public GroupedMenuItemViewModel HelpMenuGroup
    {
        get => _helpMenuGroup;
        set => _helpMenuGroup = value;
    }

    public GroupedMenuItemViewModel LegalMenuGroup
    {
        get => _legalMenuGroup;
        set => _legalMenuGroup = value;
    }

    bool isReferAFriendVisible;

    public bool IsReferAFriendVisible
    {
        set
        {
            // IsPerksEnabled is the negation of this flag, so it is raised only when the flag
            // actually changed.
            if (SetPropertyChanged(ref isReferAFriendVisible, value))
                OnPropertyChanged(nameof(IsPerksEnabled));
        }
    }

    public bool IsPFStoreVisible => _isPFStoreVisible;

    public ImageSource ProfileImage
    {
        set => SetPropertyChanged(ref _profileImage, value);
    }

    /// <summary>
    /// True once a non-null image has been assigned.
    /// </summary>
    public bool HasImage => _profileImage != null && _profileImage != default;

    public string ProfileName
    {
        get => _profileName;
        set => SetPropertyChanged(ref _profileName, value);
    }

    public int UnreadMessages
    {
        get => _unreadMessages;
        set => SetPropertyChanged(ref _unreadMessages, value);
    }

    public bool AnyNewPerks
    {
        set => SetPropertyChanged(ref _anyNewPerks, value);
    }

    public bool IsLoading
    {
        set => SetPropertyChanged(ref _isLoading, value);
    }

    public bool IsExtendedVisibility
    {
        set => SetPropertyChanged(ref _isExtendedVisibility, value);
    }

    public bool IsPerksEnabled => !isReferAFriendVisible;
    /// <summary>
    /// False when either featureAvailability or its HeaderData is null.
    /// </summary>
    public bool IsInboxEnabled => featureAvailability?.HeaderData?.HasMessages ?? false;
    public virtual bool IsNeedHelpVisible => false;

    public bool IsFAQJourneyEnabled => CachingService.FaqAvailable;
    public bool IsOurMissionEnabled => CachingService.MissionAvailable;
    public string AppVersion => $"v{VersionTracking.CurrentVersion}";

    protected LeftSideMenuBase(IPFX pfxService, IUserManager userManager, IFeatureAvailability featureAvailability,
        IStateMachine stateMachine, IHeaderManageable headerManageable, ICacheService cachingService,
        IContentfulService contentfulService, IEssentialsService essentialsService, IDeviceService deviceService,
        IAppInboxService appInboxService, IAppConfiguration appConfiguration, 
        IMembershipUpgradeHandler membershipUpgradeHandler, IDialogService dialogService)
    {
        this.pfxService = pfxService;
        this.userManager = userManager;
        this.featureAvailability = featureAvailability;
        this.stateMachine = stateMachine;
        this.headerManageable = headerManageable;
        this.cachingService = cachingService;
        this.contentfulService = contentfulService;
        this.essentialsService = essentialsService;
        this.deviceService = deviceService;
        this.appInboxService = appInboxService;
        this.appConfiguration = appConfiguration;
        this.membershipUpgradeHandler = membershipUpgradeHandler;
        this.dialogService = dialogService;
        // InitMenuItemsHandlers calls the abstract factory from within this constructor, so an
        // override runs before the subclass constructor body and can rely only on state this base
        // has already set, such as the services.
        InitMenuItemsHandlers();
        InitBasicMenuGroups();
    }

    /// <summary>
    /// The sections the menu shows besides its four basic groups.
    /// </summary>
    public IEnumerable<GroupedMenuItemViewModel> MenuGroups => MenuItems.Where(group => group is not null);

    public override void PageAppearing()
    {
        // Registered under the inbox service's name; PageDisappearing removes the same
        // registration.
        MessagingCenter.Subscribe<IAppInboxService, AppInboxStateChangedEventArgs>(this, AppInboxService.Name,
            OnAppInboxStateChanged);
    }

    public override void PageDisappearing()
    {
        MessagingCenter.Unsubscribe<IAppInboxService, AppInboxStateChangedEventArgs>(this, AppInboxService.Name);
        
        // Hook for subclasses, called after the inbox subscription has been removed.
        OnDisappearing();
    }

    protected virtual void OnDisappearing() { }

    private void SetUnreadMessages(int amount)
    {
        UnreadMessages = amount;
    }

    #region MenuItems

    private void InitBasicMenuGroups()
    {
        // The list stores the four fields' current values, which are null at this point, so
        // assigning the group properties later does not change it.
        MenuItems = new List<GroupedMenuItemViewModel>
        {
            _myInformationMenuGroup,
            _myClubMenuGroup,
            _helpMenuGroup,
            _legalMenuGroup
        };
    }

    #endregion

    #region Profile data methods

    protected virtual void ReloadProfileName()
    {
        // Both names must be non-null; first name "A" and last name "B" give "A B", and any
        // missing part gives an empty string.
        if (UserManager.CurrentUserDetails != null && UserManager.CurrentUserDetails.FirstName != null && UserManager.CurrentUserDetails.LastName != null)
        {
            ProfileName = $"{UserManager.CurrentUserDetails.FirstName} {UserManager.CurrentUserDetails.LastName}";
        }
        else
        {
            ProfileName = string.Empty;
        }
    }

    protected virtual void ReloadProfileImage()
    {
    }

    #region SearchBox

    private void SearchBarDismissTapped(object obj)
    {
        return;
    }
    #endregion

    #region Handlers

    async Task NaviagteMenuItemClick(object obj)
    {
        // The command parameter must be a LinkAction; any other type throws here.
        var action = (MenuItemViewModel.LinkAction)obj;

        Analytics.LogEvent("tap_left_menu_action", (AnalyticsParameters.Action, action.ToString()));

        // A handler that requires the guard runs only after CheckGuard passes. A handler returning
        // true ends the tap, and one returning false falls through to the switch below.
        if (MenuItemHandlers.TryGetValue(action, out var handler))
        {
            if (handler.RequireGuard && !await CheckGuard())
                return;

            var handled = await handler.Handle(action);
            if (handled)
                return;
        }

        // Actions with no handler and no case here are logged but otherwise do nothing.
        switch (action)
        {
            case MenuItemViewModel.LinkAction.OpenActiveContract:
                // The flag is cached before navigating so the account page can reload the contract
                // when it loads; a missing account page passes a null name.
                CachingService.SetObject(AppConstants.ReloadAccountContract, true);
                await headerManageable.SetCurrentPageAsync(contentfulService.GetPageBy(ContentfulConstants.Account)?.Name);
                break;
            case MenuItemViewModel.LinkAction.OpenAccountDetails:
            case MenuItemViewModel.LinkAction.OpenAccountDetailsPendingOrdersOnly:
                CachingService.SetObject(AppConstants.ShowAccountOnLoad, true);
                await headerManageable.SetCurrentPageAsync(contentfulService.GetPageBy(ContentfulConstants.Account)?.Name);
                break;
        }
    }

    private async Task<bool> CheckGuard()
    {
        // Copies the last stored href data into the current slot before asking the state machine,
        // so the guard is evaluated against that data.
        var lastHref = CachingService.GetObject<object>(AppConstants.LastHrefJsonData);
        if (lastHref != null)
            await CachingService.SetObjectAsync(AppConstants.HrefJsonData, lastHref);
        return await stateMachine.CheckGuard(StateMachine.Current, StateMachine.CurrentEvent);
    }

    #endregion

    #region ExpandMenuSection

    void ExpandSubMenu(object obj)
    {
        // The parameter must be a bool and is passed on as the animation flag; every expanded
        // group is collapsed whatever its value.
        var value = (bool)obj;
        CollapseAllSubMenu(MenuItems, value);
    }

    private void CollapseAllSubMenu(IEnumerable<GroupedMenuItemViewModel> menuItems, bool animation = true)
    {
        foreach (var menuItem in menuItems)
        {
            GroupedMenuItemViewModel expandedMenuIndex = null;
            try
            {
                // A null group slot throws here; the exception is logged and that slot is skipped.
                if (menuItem.IsExpanded == true)
                    expandedMenuIndex = menuItem;
            }
            catch (Exception ex)
            {
                Analytics.LogEvent(AnalyticsEventName.ExpandMenuSectionFailure, ex);
                System.Diagnostics.Debug.WriteLine($"GroupedMenuItemViewModel expandedMenuIndex : {ex}");
            }

            if (expandedMenuIndex != null)
            {
                menuItem.IsExpanded = false;
            }
        }
    }

    #endregion

    private async Task UserLogout()
    {
        try
        {
            var result = await DialogService.ShowCustomDialogAsync(
                title: string.Empty,
                description: Strings.DialogTextLogout,
                positiveButtonTitle: string.Empty,
                negativeButtonTitle: string.Empty,
                image: Images.Info.ToImageSource(),
                imageAspectFill: true,
                hasCloseButton: true,
                isVerticalButtons: true,
                positiveIsTextBtn: false);

            // Only the positive choice logs out and moves to the landing state; closing or the
            // negative choice leaves the session as it is.
            if (result == DialogResult.Positive)
            {
                UserManager.LogOut();
                StateMachine.MoveToState(PFConstants.LandingState);
            }
        }
        catch (Exception exception)
        {
            // Any failure in the dialog or logout is logged and not rethrown.
            Analytics.LogEvent("LogoutError", exception);
        }
    }

    private async Task<bool> SwitchPreviewMode()
    {
        // Flips the flag and sets Mode to match: enabled gives Normal and the event suffix
        // "normal", disabled gives None and "none".
        var isEnabled = !PreviewModeService.IsEnabled;

        PreviewModeService.IsEnabled = isEnabled;
        PreviewModeService.Mode = isEnabled ? PreviewMode.Normal : PreviewMode.None;
        Analytics.LogEvent($"left_side_menu_set_preview_mode_{PreviewModeService.Mode.ToString().ToLower()}");

        // Reloads the current page in the new mode, then repeats the footer's click if a footer is
        // cached and its tab button is enabled.
        await ((INavigatable)CachingService.CurrentPage).NavigateCurrent(false);
        var footer = ((IClickable)CachingService.GetObject<object>(FooterViewModel.ObjectName));
        if (footer != null && !footer.TabButtonIsDisable)
            await footer.Clicked();

        // Always returns true once the steps above complete without throwing.
        return true;
    }

    public override void ProcessBackActions()
    {
        // The back action first collapses every section without animation, then hides the extended
        // view; it does nothing while that view is hidden.
        if (_isExtendedVisibility)
        {
            ExpandSubMenu(false);
            IsExtendedVisibility = false;
        }
    }

    private async Task OpenSettings()
    {
        await headerManageable.SetCurrentPageAsync(contentfulService.GetPageBy(PageType.ChangePassword).Name);
        IsExtendedVisibility = false;
    }

    private async Task OpenFAQs()
    {
        var linkItem = contentfulService.GetPageBy(PageType.Faqs);

        // In production the page name is looked up in the cached Pages to get a link that is
        // opened outside the app; elsewhere the page opens in-app.
        if (AppConfiguration.Environment == AppSettings.EnvironmentProduction)
        {
            var link = CachingService.Pages[linkItem.Name];
            await CommonFunctions.LaunchUriAsync(link);
        }
        else
        {
            await headerManageable.SetCurrentPageAsync(linkItem.Name);
        }

        IsExtendedVisibility = false;
    }

    /// <summary>
    /// Follows the same production-versus-in-app choice as OpenFAQs for the mission page.
    /// </summary>
    private async Task OpenOurMission()
    {
        var mission = contentfulService.GetPageBy(PageType.Mission);

        if (AppConfiguration.Environment == AppSettings.EnvironmentProduction)
        {
            var link = CachingService.Pages[mission.Name];
            await CommonFunctions.LaunchUriAsync(link);
        }
        else
        {
            await headerManageable.SetCurrentPageAsync(mission.Name);
        }

        IsExtendedVisibility = false;
    }

    protected virtual void OnAppInboxStateChanged(object sender, AppInboxStateChangedEventArgs e)
    {
        // The unread count becomes 1 or 0 according to e.Unread.
        UnreadMessages = e.Unread ? 1 : 0;
    }

    private void InitMenuItemsHandlers()
    {
        // A null result from the override counts as no handlers; assigning through the indexer
        // means a repeated key replaces the earlier entry instead of throwing.
        foreach (var menuItemHandler in CreateMenuItemsHandlers() ?? new Dictionary<MenuItemViewModel.LinkAction, MenuItemHandler>())
            MenuItemHandlers[menuItemHandler.Key] = menuItemHandler.Value;
    }

    #endregion
}
