/*
 * Code-behind for the add-password step. The constructor creates the view model directly and hooks
 * property changes on the password, the confirmation, each validation item and the view model
 * itself before binding it. A password edit clears the confirmation, a confirmation edit re-checks
 * ContinuePasswordCommand, busy state locks both fields, and each validation item's color follows
 * its IsValid flag.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.CreateAccount.Models;
using LORVINOR.Forms.DX.CreateAccount.ViewModels;

namespace LORVINOR.Forms.DX.CreateAccount.Views;

public partial class DXAddPasswordPage : BasePasswordPage
{
    public DXAddPasswordPage(AddPasswordMode mode, string email, TempAccountInfo? accountInfo = null)
    {
        InitializeComponent();

        // Called after InitializeComponent so that PasswordEntry exists; the show-password button
        // and focus handling come from BasePasswordPage.
        SetPasswordEntry(PasswordEntry);
        
        var vm = new DXAddPasswordViewModel(mode, email, accountInfo);
        vm.Password.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(vm.Password.Value))
                OnPasswordChanged(vm, vm.Password.Value);
        };
        vm.ConfirmPassword.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(vm.ConfirmPassword.Value))
                OnConfirmPasswordChanged(vm, vm.ConfirmPassword.Value);
        };
        // Only the items in ValidationTextItems at this moment get an IsValid subscription.
        vm.ValidationTextItems.ForEach(item => item.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(item.IsValid))
                OnValidationTextItemIsValidChanged(item, item.IsValid);
        });
        vm.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(vm.IsBusy))
                OnIsBusyChanged(vm, vm.IsBusy);
        };
        BindingContext = vm;
    }

    private static void OnCanContinueChanged(DXAddPasswordViewModel vm, bool value)
    {
        vm.ContinuePasswordCommand.NotifyCanExecuteChanged();
    }
    
    private static void OnPasswordChanged(DXAddPasswordViewModel vm, string value)
    {
        // Any password edit empties the confirmation, so both values must be entered again to
        // match.
        vm.ConfirmPassword.Value = string.Empty;
    }
    
    private static void OnPasswordUpdateError(DXAddPasswordViewModel vm, string value)
    {
        vm.Password.Error = value;
    }
    
    private static void OnPasswordUpdateWarning(DXAddPasswordViewModel vm, string value)
    {
        vm.Password.Warning = value;
    }
    
    private static void OnConfirmPasswordUpdateError(DXAddPasswordViewModel vm, string value)
    {
        vm.ConfirmPassword.Error = value;
    }
    
    private static void OnConfirmPasswordUpdateWarning(DXAddPasswordViewModel vm, string value)
    {
        vm.ConfirmPassword.Warning = value;
    }
    
    private static void OnIsBusyChanged(DXAddPasswordViewModel vm, bool isBusy)
    {
        vm.Password.IsEnabled = !isBusy;
        // Both fields share the busy lock; for example, IsBusy true disables password and
        // confirmation together.
        vm.ConfirmPassword.IsEnabled = !isBusy;
    }
    
    private static void OnValidationTextItemsSourceChanged(DXAddPasswordViewModel vm, List<ValidationTextItemViewModel> value)
    {
        // Items missing from the new list are hidden and items in it are shown. For example, with
        // items A, B and C and a value of [B], A and C become hidden and B becomes visible. The
        // Where query is lazy and runs inside the foreach.
        var matchingItems = vm.ValidationTextItems.Where(iter => !value.Contains(iter));

        foreach (var item in matchingItems)
        {
            item.IsVisible = false;
        }

        value.ForEach(iter =>
        {
            iter.IsVisible = true;
        });
    }

    private static void OnConfirmPasswordChanged(DXAddPasswordViewModel vm, string value)
    {
        vm.ContinuePasswordCommand.NotifyCanExecuteChanged();
    }
    
    private static void OnValidationTextItemIsValidChanged(ValidationTextItemViewModel vm, bool value)
    {
        // The color comes from vm.IsValid, not from the value passed in: Success3 when valid and
        // Error1 otherwise.
        vm.Color = vm.IsValid ? DXAppStyle.AppColors.Success3 : DXAppStyle.AppColors.Error1;
    }
    
    private static void OnValidationTextItemChanged(ValidationTextItemViewModel vm, string value)
    {
        // A text change resets the color to Primary1, whatever the new text is.
        vm.Color = DXAppStyle.AppColors.Primary1;
    }
}
