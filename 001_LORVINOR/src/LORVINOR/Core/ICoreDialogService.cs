/*
 * Declares the dialog, alert, confirmation and loading-indicator calls that screens use.
 * ShowLoading can take a cancel callback that receives a CancellationTokenSource, and HideLoading
 * ends the indicator.
 */
namespace LORVINOR.Core
{
    /// <summary>
    /// Shows the app's dialogs, alerts and loading indicator.
    /// </summary>
    public interface ICoreDialogService
    {
        Task<DialogResult> ShowDialogAsync(BradeNor.DXPopupOptionModel options, object caller = null);

        Task ShowAlertAsync(string title, string message, string buttonText, bool ignoreClickOutside, object caller);

        Task<bool> ShowConfirmAsync(string title, string message, string okButtonText, string cancelButtonText);

        void ShowLoading(Func<CancellationTokenSource, Task> onCancel = null, string loadingText = "", bool showBluetoothKeysHint = false);

        void HideLoading();
    }
}
