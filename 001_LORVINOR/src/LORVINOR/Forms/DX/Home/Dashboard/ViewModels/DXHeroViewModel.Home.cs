using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX.LeftSideMenu.ViewModels;
using LORVINOR.Forms.DX.LeftSideMenu.Views;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    /// <summary>
    /// The member's hero: the member's first hero card, the side menu and the workouts picker.
    /// </summary>
    public partial class DXHeroViewModel
    {
        private readonly IUserManager _userManager;
        private bool _workoutsBottomSheetVisible;

        public DXHeroViewModel(IUserManager userManager, IFeatureAvailability featureAvailability, IDeeplinkService deeplinkService,
            INotificationCounterService notificationCounterService, IAppInboxService appInboxService)
            : base(featureAvailability, deeplinkService)
        {
            _userManager = userManager;
            _notificationCounterService = notificationCounterService;
            _appInboxService = appInboxService;
        }

        /// <summary>
        /// The picker of workouts by the club's equipment shows.
        /// </summary>
        public bool WorkoutsBottomSheetVisible
        {
            get => _workoutsBottomSheetVisible;
            set => SetProperty(ref _workoutsBottomSheetVisible, value);
        }

        private void SelectEquipment() => WorkoutsBottomSheetVisible = MemberClubHelper.CheckIfClubSupportWorkoutsSelecting();

        /// <summary>
        /// The hero shows the member's hero card of the first position; the inbox count is read again for the menu's badge.
        /// </summary>
        private async Task FetchAsync()
        {
            _notificationCounterService.RefreshCounter();
            if (_userManager.CurrentUserInfo is null)
                await _userManager.RefreshUserInfo();
            if (_userManager.CurrentUserInfo?.NewHeroCTA(0) is { } template)
                Template = template;
        }

        protected override Task OpenLeftSideMenuHandler() =>
            MauiProgram.Services.GetRequiredService<INavigationService>().PushOnCurrent(
                new DXLeftSideMenuPage(ActivatorUtilities.CreateInstance<DXLeftSideMenuViewModel>(MauiProgram.Services)));

        protected override Style GetButtonStyle(CTAButtonStyle buttonStyle) =>
            Application.Current?.Resources.TryGetValue($"{buttonStyle}Button", out var style) == true ? style as Style : null;
    }

    /// <summary>
    /// What the member's club offers.
    /// </summary>
    public static class MemberClubHelper
    {
        /// <summary>
        /// Whether the member's club lets them pick workouts by its equipment (their plan includes it).
        /// </summary>
        public static bool CheckIfClubSupportWorkoutsSelecting() =>
            BradeNor.DependencyContainer.Resolve<IFeatureAvailability>().IsIncluded("WorkoutsByEquipment");
    }
}
