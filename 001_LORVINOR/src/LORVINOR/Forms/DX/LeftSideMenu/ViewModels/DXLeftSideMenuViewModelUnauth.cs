/*
 * Left-side menu view model for users who are not signed in. It holds an onboarding router and a
 * private create-account command. Its action dispatcher takes no action for JoinClub or any other
 * link action, and it always returns false.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using LORVINOR.Core;
using BradeNor;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.LeftSideMenu.ViewModels
{
    public partial class DXLeftSideMenuViewModelUnauth : LeftSideMenuBase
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
