/*
 * Page for the email step of account creation. The constructor builds the view model from the
 * app's service provider and the account info, subscribes to its changes, and only then sets it as
 * BindingContext. Email edits re-check whether ContinueCommand can run, and busy state locks the
 * email field.
 */
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.CreateAccount.Models;
using LORVINOR.Forms.DX.CreateAccount.ViewModels;

namespace LORVINOR.Forms.DX.CreateAccount.Views;

public partial class DXAddEmailPage : ContentPageBase
{
    public DXAddEmailPage(TempAccountInfo accountInfo)
    {
        InitializeComponent();
        // ActivatorUtilities resolves the remaining constructor parameters from
        // MauiProgram.Services, and accountInfo is passed explicitly.
        var vm = ActivatorUtilities.CreateInstance<DXAddEmailViewModel>(MauiProgram.Services, accountInfo);
        vm.Email.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(vm.Email.Value))
                OnEmailChanged(vm, vm.Email.Value);
        };
        vm.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(vm.IsBusy))
                OnIsBusyChanged(vm, vm.IsBusy);
        };
        BindingContext = vm;
    }

    private static void OnEmailChanged(DXAddEmailViewModel vm, string value)
    {
        vm.ContinueCommand.NotifyCanExecuteChanged();
    }

    private static void OnEmailUpdateError(DXAddEmailViewModel vm, string value)
    {
        vm.Email.Error = value;
    }

    private static void OnEmailUpdateWarning(DXAddEmailViewModel vm, string value)
    {
        vm.Email.Warning = value;
    }

    private static void OnEmailSubmitError(DXAddEmailViewModel vm, string value)
    {
        vm.EmailSubmitError = value;
    }

    private static void OnIsBusyChanged(DXAddEmailViewModel vm, bool isBusy)
    {
        // The field is locked while busy; for example, IsBusy true gives IsEnabled false.
        vm.Email.IsEnabled = !isBusy;
    }
}
