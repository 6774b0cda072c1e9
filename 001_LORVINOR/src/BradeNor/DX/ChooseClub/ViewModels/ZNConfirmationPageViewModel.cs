/*
 * Confirmation page view model. When the page appears it reads the state machine's current state
 * and passes its club number and client id to the user manager, and its command pops navigation
 * back to the root page.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Forms;

namespace BradeNor.DX.ChooseClub.ViewModels;

public class ZNConfirmationPageViewModel(
    IStateMachine stateMachine,
    IUserManager userManager
) : ViewModelBase
{
    private readonly IStateMachine _stateMachine = stateMachine;
    private readonly IUserManager _userManager = userManager;

    /// <summary>
    /// BackToHome is static, so the command can be built in a property initializer without an
    /// instance.
    /// </summary>
    public ICommand BackToHomeCommand { get; } = new Command(BackToHome);

    /// <summary>
    /// As an async void method, page appearance is not delayed by these awaits, and their
    /// exceptions never reach the caller.
    /// </summary>
    public override async void PageAppearing()
    {
        var state = await _stateMachine.GetState();
        await _userManager.UpdateZeroNinetyFiveClientInformation(state.AppSolutionContext.ClubNumber, state.AppSolutionContext.CrmClientId);
    }

    public static async void BackToHome()
        => await Application.Current!.MainPage!.Navigation.PopToRootAsync(true);
}
