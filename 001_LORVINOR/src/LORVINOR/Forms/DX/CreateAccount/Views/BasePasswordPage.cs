using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.CreateAccount.Views;

public abstract class BasePasswordPage : ContentPageBase
{
    /// <summary>
    /// Wires the show-password button and the focus-at-end handler to this page.
    /// </summary>
    protected void SetPasswordEntry(DXEntry entry)
    {
        entry.ShowPasswordButtonClicked = RaiseShowPasswordButtonClicked;
        entry.SetFocusAtEnd += OnEntryFocused;
    }

    private void OnEntryFocused(object sender, FocusEventArgs e)
    {
        this.FixOkEntryFocusIssue(sender, RaiseShowPasswordButtonClicked);
    }
}
