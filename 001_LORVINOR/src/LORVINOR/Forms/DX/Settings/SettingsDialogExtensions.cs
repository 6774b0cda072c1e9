using BradeNor;
using BradeNor.Resources;
using LORVINOR.Core;

namespace LORVINOR.Forms
{
    public static class SettingsDialogExtensions
    {
        /// <summary>
        /// An alert with Confirm and the cancel button; confirming runs the action.
        /// </summary>
        public static async Task ShowAlert(this IDialogService dialogService, string title, string message, string cancelText, Action onConfirm)
        {
            if (await dialogService.ShowAlert(title, message, Strings.Confirm, cancelText) == DialogResult.Affirmative)
                onConfirm();
        }
    }
}
