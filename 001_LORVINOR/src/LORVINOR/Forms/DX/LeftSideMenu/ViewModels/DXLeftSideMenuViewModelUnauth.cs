using System.Threading.Tasks;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces.ViewModels;
using LORVINOR.Core.ReusableObjects;
using LORVINOR.Core.ServiceLocation;
using LORVINOR.Core.Utilities;
using LORVINOR.WebServices.Leanplum;
using BradeNor;
using BradeNor.Common;
using BradeNor.DataAccessLayer.PFM;
using BradeNor.DataAccessLayer.Sfmc;
using BradeNor.DataAccessLayer.TransactionsHubFlow;
using BradeNor.Leanplum;
using BradeNor.Views.Email;
using BradeNor.Winbacks;
using BradeNor.Winbacks.Enums;
using BradeNor.Winbacks.Helpers;
using BradeNor.Winbacks.Models;
using BradeNor.Winbacks.ServiceLayers;
using BradeNor.Winbacks.Services;
using global::LeanPlum.DataAccessLayer;
using MenuItemViewModel = LORVINOR.Core.Interfaces.ViewModels.MenuItemViewModel;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.LeftSideMenu.ViewModels
{
    /// <summary>
    /// Guest variant of the side menu; every action currently falls through and reports false.
    /// </summary>
    public class DXLeftSideMenuViewModelUnauth : LeftSideMenuBase
    {
        private readonly IOnboardRouter _onboardRouter;
        private ICommand CreateAccountCommand { get; }

        private async Task<bool> MenuItemCommandExecuteAsync(MenuItemViewModel.LinkAction action)
        {
            switch (action)
            {
                case MenuItemViewModel.LinkAction.JoinClub:
                    break;
                default:
                    break;
            }
            return false;
        }
    }
}
