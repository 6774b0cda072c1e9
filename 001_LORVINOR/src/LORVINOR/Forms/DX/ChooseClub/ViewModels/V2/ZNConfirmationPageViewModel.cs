/*
 * Declares a confirmation page's back-to-home and page-appearing commands and holds a state
 * machine and a user manager.
 */
using System.Windows.Input;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.ChooseClub.ViewModels.V2;

public class ZNConfirmationPageViewModel : ViewModelBase
{
    private readonly IStateMachine _stateMachine;
    private readonly IUserManager _userManager;

    public ICommand BackToHomeCommand { get; }

    public ICommand PageAppearingCommand { get; }

}
