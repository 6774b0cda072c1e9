/*
 * Hero section view model that sends workout taps to equipment selection and refreshes the
 * notification counter whenever the page appears.
 */
using MvvmHelpers.Commands;
using MvvmHelpers.Interfaces;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX.Home.Dashboard.Views;
using LORVINOR.Forms.Services;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Core.Interfaces;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXHeroViewModel : DXHeroViewModelBase
    {
        private const string HeroCTAReferAFriend = "HeroCTAReferAFriend";
        private const string HeroCTAReferAFriendPrepay = "HeroCTAReferAFriendPrepay";
        
        private readonly INotificationCounterService _notificationCounterService;
        private readonly IAppInboxService _appInboxService;
        
        protected override void GoToWorkouts()
        {
            SelectEquipment();
        }
        
        /// <summary>
        /// Recomputes whether the workouts bottom sheet shows from the member's club, then starts a
        /// fetch that is not awaited. RefreshData therefore returns before the data arrives.
        /// </summary>
        public override void RefreshData()
        {
            WorkoutsBottomSheetVisible = MemberClubHelper.CheckIfClubSupportWorkoutsSelecting();
            _ = FetchAsync();
        }

        public override void OnPageAppeared()
        {
            _notificationCounterService.RefreshCounter();
        }
    }
}
