/*
 * Day pass section whose visibility requires a current user. Beyond that, it is shown when either
 * the base rule allows it, or day passes are allowed and popular in-studio clubs have content.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Services;
using LORVINOR.Forms.Helpers;
using LORVINOR.Forms.Services;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXDayPassSectionViewModel : DXDayPassSectionViewModelBase, IHomeSection
    {
        private readonly IDayPassCheckerService _dayPassCheckerService;

        public override bool IsVisible => _userManager.HasCurrentUserInfo &&
                                          (base.IsVisible || (_dayPassCheckerService?.IsAllowed == true &&
                                                              _dayPassCheckerService.IsDayPassPopularClubsHasContent(
                                                                  Home.Models.DayPassType.InStudio)));

        /// <summary>
        /// A refresh reruns the in-studio day pass flow.
        /// </summary>
        public void RefreshData() => InitDayPassFlowForInStudioUsers();

    }
}
