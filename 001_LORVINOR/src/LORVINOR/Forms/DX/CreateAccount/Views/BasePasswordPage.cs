/*
 * Base page for password screens. SetPasswordEntry connects an entry's show-password button and
 * its focus-at-end event to the page's view model. Derived pages call it after InitializeComponent
 * so that the entry exists.
 */
using Microsoft.Maui.Controls;
using LORVINOR.Forms.DX.CreateAccount.ViewModels;

namespace LORVINOR.Forms.DX.CreateAccount.Views;

public abstract class BasePasswordPage : ContentPageBase
{
    protected void SetPasswordEntry(DXEntry entry)
    {
        entry.ShowPasswordButtonClicked = RaiseShowPasswordButtonClicked;
        // The handler is added with +=, so calling this twice on one entry subscribes it twice.
        entry.SetFocusAtEnd += OnEntryFocused;
    }

    /// <summary>
    /// Shows or hides the password on the page's view model.
    /// </summary>
    protected void RaiseShowPasswordButtonClicked() => (BindingContext as DXBasePasswordViewModel)?.IconClickCommand.Execute(null);

    private void OnEntryFocused(object sender, FocusEventArgs e)
    {
        this.FixOkEntryFocusIssue(sender, RaiseShowPasswordButtonClicked);
    }
}
