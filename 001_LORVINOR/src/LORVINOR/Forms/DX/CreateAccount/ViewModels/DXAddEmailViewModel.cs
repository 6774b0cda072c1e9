/*
 * Passes the user manager and temporary account info unchanged to the shared email view model
 * base.
 */
using LORVINOR.Core;
using LORVINOR.Forms.DX.CreateAccount.Models;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels
{
    public class DXAddEmailViewModel : DXBaseEmailViewModel
    {
        public DXAddEmailViewModel(IUserManager userManager, TempAccountInfo accountInfo) : base(userManager, accountInfo)
        {
        }
    }
}
