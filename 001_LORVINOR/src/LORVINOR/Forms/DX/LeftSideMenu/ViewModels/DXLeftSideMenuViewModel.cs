/*
 * Builds the left-side menu for members who are signed in: one group with link-membership,
 * buy-day-pass and share-app entries. Each time the page appears, it refreshes the account circle
 * and notification count and rebuilds the menu. It also attaches handlers for notification changes
 * and overdue-balance changes, and disappearing detaches them again. Every menu command runs
 * through one async dispatcher keyed by a link action. That dispatcher logs the click and then
 * navigates, or opens an upgrade URL outside the app.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LORVINOR.Core;
using BradeNor;
using BradeNor.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.DTO.PFX;

namespace LORVINOR.Forms.DX.LeftSideMenu.ViewModels
{
    public partial class DXLeftSideMenuViewModel : LeftSideMenuBase
    {
        private readonly IOverdueBalanceManager _overdueBalanceManager;
        private readonly IPerksService _perksService;
        private MenuItem _billingInfoAndBalanceMenuItem;
        public ICommand UpgradeCommand { get; private set; }
        public ICommand JoinClubCommand { get; private set; }
        public ICommand LinkMembershipCommand { get; private set; }
        /// <summary>
        /// Help shows only when the staff hub config's flag is exactly true. If that flag can be
        /// null, null also hides it.
        /// </summary>
        public override bool IsNeedHelpVisible => _securityHubManager.StaffHubSectionConfig.ActiveForClubMembers == true;

        public override void PageAppearing()
        {
            Appearing = true;
            UpdateAccountAndPhoto();
            // The count update is not awaited, so the menu is rebuilt without waiting for it.
            _stateMachine.UpdateNotificationCountAsync();
            // Removing the handler before adding it means repeated appearances leave only one
            // subscription. Without this, each event would fire the handler once per appearance.
            NotificationHubManager.Instance.PropertyChanged -= NotificationHubManager_PropertyChanged;
            NotificationHubManager.Instance.PropertyChanged += NotificationHubManager_PropertyChanged;
            // Cleared first because InitMenuGroups adds a group. Without the clear, each
            // appearance would add another copy of the group.
            MenuItems.Clear();
            InitMenuGroups();
            if (_overdueBalanceManager != null)
                _overdueBalanceManager.OverdueBalanceChanged -= OnOverdueBalanceChanged;
            if (_overdueBalanceManager != null)
                _overdueBalanceManager.OverdueBalanceChanged += OnOverdueBalanceChanged;
        }

        protected override void OnDisappearing()
        {
            NotificationHubManager.Instance.PropertyChanged -= NotificationHubManager_PropertyChanged;
            if (_overdueBalanceManager != null)
                _overdueBalanceManager.OverdueBalanceChanged -= OnOverdueBalanceChanged;
        }

        public override void OnPageCleanup()
        {
            // Perks data is cleared on a background thread, so page cleanup does not block the UI
            // thread.
            BackgroundThreadExecutor.Instance.Execute(PerksService.Instance.ClearData);
        }

        private void InitMenuGroups()
        {
            // The items take their commands from the command properties, so InitCommands must have
            // run first. Otherwise the items are bound to null commands.
            var menuItems = new List<MenuItemViewModel>()
            {
                new() { Text = AppStrings.MenuLinkMembership, Command = LinkMembershipCommand },
                new() { Text = AppStrings.DayPassBuy, Command = UpgradeCommand },
                new() { Text = AppStrings.MenuShareApp, Command = ShareAppCommand },
            };
            MenuItems.Add(new MobileMenuGroup { Items = menuItems.ToList() });
        }

        private void InitCommands()
        {
            // Each command passes a different link action to the same dispatcher:
            // LinkMyGymMembership, Default (day-pass upgrade) or JoinClub.
            LinkMembershipCommand = new AsyncCommand(() => MenuItemCommandExecuteAsync(MenuItemViewModel.LinkAction.LinkMyGymMembership));
            UpgradeCommand = new AsyncCommand(() => MenuItemCommandExecuteAsync(MenuItemViewModel.LinkAction.Default));
            JoinClubCommand = new AsyncCommand(() => MenuItemCommandExecuteAsync(MenuItemViewModel.LinkAction.JoinClub));
        }

        private void UpdateAccountAndPhoto()
        {
            UpdateAccountInfoAsync();
            // In the None and Onboard states, no profile image is fetched and an empty circle is
            // shown. Every other state starts an image reload.
            if (_stateMachine.AppState == AppState.None || _stateMachine.AppState == AppState.Onboard)
                AccountCircleVM = new AccountCircleViewModel();
            else
                ReloadProfileImage();
        }

        protected override void ReloadProfileImage()
        {
            BackgroundThreadExecutor.Instance.Execute(() =>
            {
                byte[] image = null;
                // The continuation assigns the image asynchronously, so the circle is built there
                // once the image is set.
                _ = Service.Get<ISignUpDataAccessLayer>().GetProfileImageAsync().SafeContinueWithMvvmHandler<ApiResponseBase<byte[]>>((response) =>
                {
                    image = response.Model;
                    AccountCircleVM = new AccountCircleViewModel(image: image, initials: _view.AppSession.UserInfo.FirstLastInitials);
                });
            });
        }

        private void OnOverdueBalanceChanged(object sender, OverdueBalanceChangedEventArgs e)
        {
            // The stored billing menu item is passed for an update each time the overdue balance
            // changes.
            BccFactory.Instance.Update(_billingInfoAndBalanceMenuItem);
        }

        /// <summary>
        /// Returns true only for JoinClub. Link membership, the day-pass upgrade and any other
        /// action return false after they finish.
        /// </summary>
        private async Task<bool> MenuItemCommandExecuteAsync(MenuItemViewModel.LinkAction action)
        {
            switch (action)
            {
                case MenuItemViewModel.LinkAction.LinkMyGymMembership:
                    // The membership id is logged when there is one; otherwise the text Null is
                    // logged.
                    LogAction.LinkMemberships.LogClick(linkedId: string.Join(",;,", LogAction.MembershipId.LogReturnNull<UserMembership>() ?? "Null"));
                    await _stateMachine.GoToLinkMembershipPreviewAsync();
                    break;
                case MenuItemViewModel.LinkAction.Default:
                    LogAction.DayPassBuy.LogClick(linkedId: string.Join(",;,", LogAction.MembershipId.LogReturnNull<UserMembership>() ?? LogEventNullString));
                    LoggingManager.Instance.LogData(LogEntity.GrowthEventInMemory, action.LogClick());
                    // Shows the same error alert in two cases: when the ping for the upgrade URI
                    // fails, and when it succeeds but opening the URL in an external app returns
                    // false.
                    var (success, url) = await _view.AppSession.PingAppUpgradeUriAsync();

                    if (!success)
                        await _view.MessageDialog.ShowAlertAsync(AppStrings.AppUpgradeErrorMessage);
                    else if (!await _view.NavigationManager.NavigateToExternalAppAsync(url))
                        await _view.MessageDialog.ShowAlertAsync(AppStrings.AppUpgradeErrorMessage);
                    break;
                case MenuItemViewModel.LinkAction.JoinClub:
                    // This navigation is not awaited, so true is returned before it finishes.
                    _stateMachine.GoToJoinClubPreviewAsync();
                    return true;
                default:
                    break;
            }

            return false;
        }
    }
}
