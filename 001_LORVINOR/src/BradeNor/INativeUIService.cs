using System.Threading.Tasks;
using LORVINOR.Core;
using LORVINOR.Forms.DX.CustomControls;

namespace BradeNor
{
    /// <summary>
    /// Native UI actions; the last two members have empty default bodies so implementers may skip
    /// them.
    /// </summary>
    public interface INativeUIService
    {
        bool AreAnimationsEnabled { get; }
        bool IsShowingOverlay { get; }

        /// <summary>
        /// A negative maxMB, the default of -1, is passed when the caller sets no size limit.
        /// </summary>
        Task<byte[]> ShowPhotoLibraryUI(double maxMB = -1);
        Task<byte[]> CapturePhotoAsync();
        Task<byte[]> CropPhotoAsync(byte[] data);

        /// <summary>
        /// The system's settings of the app, where the member lets it read their health data.
        /// </summary>
        void OpenAppSettings() => AppInfo.Current.ShowSettingsUI();

        /// <summary>
        /// A photo the member picks from the library, with no size limit.
        /// </summary>
        Task<byte[]> PickPhotoAsync() => ShowPhotoLibraryUI();

        /// <summary>
        /// A photo the member picks from the library and crops; null when they cancel either.
        /// </summary>
        async Task<byte[]> GetImageFromBrowser()
        {
            try
            {
                return await CropPhotoAsync(await ShowPhotoLibraryUI());
            }
            catch (Exception)
            {
                return null;
            }
        }
        void HideGlobalOverlay();
        void ShowOfflineSnackbar(bool forceShow = false);
        void HideOfflineSnackbar(bool userInitiated = true);
        void ShowTooltip(DXTooltip virtualTooltip);
        void HideTooltip();
        void ShowSnackbar(string text, SnackbarType snackbarType = SnackbarType.Regular);
        /// <summary>
        /// Returns an int? so that no choice can be given as null.
        /// </summary>
        Task<int?> ShowActionSheet(string cancelText, params string[] options);
        void ShowSensitiveDataOverlay() { }
        void HideSensitiveDataOverlay() { }
        Task<FlowControllerDialogResult> OpenFlowControllerDialogAsync();
        Task PresentModalPageAsync(Page page, bool hidesNavigationBar, bool dismissOnTappingOutsideContent);
        Task<DialogResult> PresentModalPageAsync(CorePageOption option, CancellationToken cancellationToken, object caller);
        Task<DialogResult> ShowPopupAsync(CorePageOption option);
        void RunOnMainPage(Func<LORVINOR.Forms.PageContainer, Task> action);

        /// <summary>
        /// Closes the popup shown on top.
        /// </summary>
        void Close();

        void ClosePopupPage() => Close();

        /// <summary>
        /// Shows the app's first page again, the one its state calls for.
        /// </summary>
        Task PresentInitialViewControllerAsync() => App.Current.MoveToRootPage();

        /// <summary>
        /// An alert with an OK and (when cancelable) a Cancel button; true when OK was chosen.
        /// </summary>
        Task<bool> ShowAlertViewAsync(string title, string message, bool cancelable, string okText, string cancelText) =>
            DependencyContainer.Resolve<IDialogService>().ShowConfirmAsync(title, message, okText, cancelable ? cancelText : null);
    }
}
