/*
 * Turns popup buttons into a confirm dialog: the first button accepts, the last cancels, and the
 * chosen button's action runs once the dialog answers.
 */
using BradeNor;

namespace LORVINOR.Forms;

public partial class DialogService
{
    public async Task PopupAlertAsync(string title, string message, PopupButton[] buttons)
    {
        // A null or empty array shows a plain dialog with a single OK button.
        if (buttons is not { Length: > 0 })
        {
            await ShowConfirmAsync(title, message, AppResources.Ok, null);
            return;
        }

        var accept = buttons[0];
        // With one button there is no cancel, so a false answer runs nothing. With three or more
        // buttons, only the first and the last are offered.
        var cancel = buttons.Length > 1 ? buttons[^1] : null;
        var chosen = await ShowConfirmAsync(title, message, accept.Text, cancel?.Text) ? accept : cancel;
        chosen?.Action?.Invoke();
    }
}
