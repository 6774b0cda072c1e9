using LORVINOR.Core;
using LORVINOR.Forms.Requests;
using LORVINOR.Tools;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels
{
    /// <summary>
    /// Adds nothing of its own. All email behaviour comes from DXBaseEmailViewModel.
    /// </summary>
    public class DXAddEmailViewModel : DXBaseEmailViewModel
    {
    }
}
