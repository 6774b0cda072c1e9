/*
 * When the card expiry field loses focus, reformats the view model's expiry value as a date,
 * writes it back to the field, and restores the cursor position.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Tools;

namespace LORVINOR.Forms.DX.OutstandingBalance
{
    public partial class DXOutstandingPaymentPage : ContentPageBase
    {
        void Expires_OnUnfocused(object sender, FocusEventArgs e)
        {
            var cursorPosition = Expires.CursorPosition;
            InitViewModel(viewModel =>
            {
                viewModel.ExpireDate.Value = viewModel.ExpireDate.Value.FormatDate();
                Expires.Text = viewModel.ExpireDate.Value;
            });
            // The position is read before the text is replaced and set again afterwards, so the
            // cursor returns to where it was.
            Expires.CursorPosition = cursorPosition;
            
        }
    }
}
