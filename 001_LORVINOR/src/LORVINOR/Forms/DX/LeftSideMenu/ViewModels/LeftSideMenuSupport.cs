using System.ComponentModel;
using BradeNor;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.LeftSideMenu.ViewModels
{
    /// <summary>
    /// The staff hub's section of the menu, on for the members whose plan includes it.
    /// </summary>
    public class SecurityHubManager(IFeatureAvailability featureAvailability)
    {
        public StaffHubSectionConfig StaffHubSectionConfig => new() { ActiveForClubMembers = featureAvailability.IsIncluded("StaffHub") };
    }

    public class StaffHubSectionConfig
    {
        public bool? ActiveForClubMembers { get; set; }
    }

    /// <summary>
    /// What the menu reaches of the app around it: the member's session, alerts and other apps.
    /// </summary>
    public class AppView(ApiClient api, IDialogService dialogService, IUserManager userManager)
    {
        public AppSession AppSession { get; } = new(api, userManager);

        public MessageDialog MessageDialog { get; } = new(dialogService);

        public NavigationManager NavigationManager { get; } = new();
    }

    public class AppSession(ApiClient api, IUserManager userManager)
    {
        public UserInfo UserInfo => new(userManager.CurrentUserDetails);

        /// <summary>
        /// Asks the backend for the member's upgrade (day pass) address; false when it has none.
        /// </summary>
        public async Task<(bool, string)> PingAppUpgradeUriAsync()
        {
            var response = await api.GetAsync<UpgradeLink>("app/upgrade-link");
            return (response.HasValue && !string.IsNullOrEmpty(response.Response.Url), response.Response?.Url);
        }

        class UpgradeLink
        {
            public string Url { get; set; }
        }
    }

    public class UserInfo(UserData user)
    {
        public string FirstLastInitials => $"{user?.FirstName?.FirstOrDefault()}{user?.LastName?.FirstOrDefault()}";
    }

    public class MessageDialog(IDialogService dialogService)
    {
        public Task ShowAlertAsync(string message) => dialogService.ShowAlertAsync(null, message, BradeNor.Resources.Strings.General_OkText, false, this);
    }

    public class NavigationManager
    {
        public Task<bool> NavigateToExternalAppAsync(string url) => Launcher.Default.OpenAsync(new Uri(url));
    }

    /// <summary>
    /// The member's picture (or initials) at the top of the menu.
    /// </summary>
    public class AccountCircleViewModel(byte[] image = null, string initials = null)
    {
        public byte[] Image { get; } = image;

        public string Initials { get; } = initials;
    }

    /// <summary>
    /// The counts the app's notification hub keeps: the member's unread messages.
    /// </summary>
    public class NotificationHubManager : INotifyPropertyChanged
    {
        int _unreadMessages;

        public static NotificationHubManager Instance { get; } = new();

        public event PropertyChangedEventHandler PropertyChanged;

        public int UnreadMessages
        {
            get => _unreadMessages;
            set
            {
                _unreadMessages = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UnreadMessages)));
            }
        }
    }

    /// <summary>
    /// Runs work off the main thread.
    /// </summary>
    public class BackgroundThreadExecutor
    {
        public static BackgroundThreadExecutor Instance { get; } = new();

        public void Execute(Action action) => Task.Run(action);
    }

    /// <summary>
    /// The section of the menu's own entries; its items are the entries given.
    /// </summary>
    public class MobileMenuGroup() : GroupedMenuItemViewModel(null, MenuGroupType.MyAccount, null)
    {
        public List<MenuItemViewModel> Items
        {
            set
            {
                MenuItems.Clear();
                foreach (var item in value)
                    MenuItems.Add(item);
            }
        }
    }
}

namespace LORVINOR.Forms.DX.LeftSideMenu.ViewModels
{
    /// <summary>
    /// Where the menu's own entries lead from the app's state.
    /// </summary>
    public static class MenuStateMachineExtensions
    {
        /// <summary>
        /// The inbox count is read again, so the menu's badge follows it.
        /// </summary>
        public static Task UpdateNotificationCountAsync(this IStateMachine stateMachine)
        {
            DependencyContainer.Resolve<INotificationCounterService>().RefreshCounter();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Opens the page where a visitor joins a club, by its route.
        /// </summary>
        public static Task GoToJoinClubPreviewAsync(this IStateMachine stateMachine) => Shell.Current.GoToAsync(JoinClubPreviewRoute);

        public const string JoinClubPreviewRoute = "DXJoinClubPreviewPage";
    }
}
