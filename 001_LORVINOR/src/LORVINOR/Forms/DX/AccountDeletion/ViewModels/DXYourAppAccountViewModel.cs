/*
 * View model for the first account-deletion screen. Continue pushes the confirm-email page as a
 * modal, and Cancel returns the app to its root page, then pops the modal.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Forms.DX.AccountDeletion.Views;

namespace LORVINOR.Forms.DX.AccountDeletion.ViewModels;

public partial class DXYourAppAccountViewModel : ViewModelBase
{
    private readonly IUserManager _userManager;

    public DXYourAppAccountViewModel(IUserManager userManager)
    {
        _userManager = userManager;
        DeleteAccountDescription = BradeNor.Resources.Strings.DeleteAccountDescription;
        ContinueCommand = new AsyncRelayCommand(() => Application.Current.MainPage.Navigation.PushModalAsync(new DXAccountDeletionConfirmEmailPage()));
        CancelCommand = new RelayCommand(CancelCommandHandler);
    }

    public ICommand ContinueCommand { get; }

    public string DeleteAccountDescription { get; }

    public ICommand CancelCommand { get; }

    private async void CancelCommandHandler()
    {
        await MoveToRootPage();
        // Runs only after root navigation has completed.
        Application.Current.MainPage.Navigation.PopModalAsync();
    }

    /// <summary>
    /// Goes through App.Current, which casts Application.Current, so the running application must
    /// be App.
    /// </summary>
    private static Task MoveToRootPage() => BradeNor.App.Current.MoveToRootPage();
}
