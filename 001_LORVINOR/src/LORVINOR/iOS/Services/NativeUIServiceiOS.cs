using BradeNor;
using BradeNor.Platforms.iOS.Services;
using BradeNor.Resources;
using Foundation;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Features.NativeUI.Customs.DXPopups;
using LORVINOR.Forms;
using Serilog;
using UIKit;

namespace LORVINOR.iOS.Services
{
    /// <summary>
    /// The app's pages and popups are shown modally over the window's page; photos come from the
    /// photo library, the camera and the crop view, each presented over the window's root controller.
    /// </summary>
    public partial class NativeUIServiceiOS : NSObject
    {
        /// <summary>
        /// Seconds between two offline snackbars.
        /// </summary>
        const double SNACK_DELAY = 5;

        static readonly ILogger logger = Log.ForContext<NativeUIServiceiOS>();

        DateTime _lastOfflineSnackShow;

        static INavigation Navigation => Application.Current.Windows[0].Page.Navigation;

        void RunShowOfflineSnackbarAction() =>
            InvokeOnMainThread(() =>
            {
                offlineSnackbar = new UILabel { Text = Strings.YouAreOfflineTitle };
                UIApplication.SharedApplication.KeyWindow?.RootViewController?.View.AddSubview(offlineSnackbar);
            });

        public Task PresentModalPageAsync(Page page, bool hidesNavigationBar, bool dismissOnTappingOutsideContent)
        {
            NavigationPage.SetHasNavigationBar(page, !hidesNavigationBar);
            return Navigation.PushModalAsync(page, AreAnimationsEnabled);
        }

        /// <summary>
        /// Shows the option's page modally; the result comes once the page is closed.
        /// </summary>
        public async Task<DialogResult> PresentModalPageAsync(CorePageOption option, CancellationToken cancellationToken, object caller)
        {
            var closed = new TaskCompletionSource<DialogResult>();
            void OnModalPopped(object sender, ModalPoppedEventArgs e)
            {
                if (e.Modal == option.Page)
                    closed.TrySetResult(DialogResult.None());
            }

            Application.Current.ModalPopped += OnModalPopped;
            using var registration = cancellationToken.Register(() => closed.TrySetResult(DialogResult.None()));
            try
            {
                await PresentModalPageAsync(option.Page, hidesNavigationBar: false, dismissOnTappingOutsideContent: true);
                return await closed.Task;
            }
            finally
            {
                Application.Current.ModalPopped -= OnModalPopped;
            }
        }

        public Task<DialogResult> ShowPopupAsync(CorePageOption option) =>
            PresentModalPageAsync(option, CancellationToken.None, null);

        /// <summary>
        /// Pops the top modal page, where popups show.
        /// </summary>
        public void Close()
        {
            if (Navigation.ModalStack.Count > 0)
                _ = Navigation.PopModalAsync(AreAnimationsEnabled);
        }

        /// <summary>
        /// Runs the action on the main thread with the window's page, when that page holds the app's main layout.
        /// </summary>
        public void RunOnMainPage(Func<PageContainer, Task> action)
        {
            if (Application.Current?.Windows.FirstOrDefault()?.Page is PageContainer page)
                BeginInvokeOnMainThread(async () => await action(page));
        }

        /// <summary>
        /// The dialog after sign-in that offers notifications. A member who answered it, or whose
        /// notifications are on, is not asked again; the answer is empty then.
        /// </summary>
        public async Task<FlowControllerDialogResult> OpenFlowControllerDialogAsync()
        {
            if (!PFSettings.IsNotificationDialogRequired || await DependencyContainer.Resolve<IPushNotification>().IsAuthorized())
                return new FlowControllerDialogResult(string.Empty);

            var answer = new TaskCompletionSource<string>();
            var options = new DXPopupOptionModel
            {
                Title = Strings.AllowNotificationsHeader,
                Message = Strings.AllowNotificationsSubheader,
                PrimaryButtonText = PFConstants.Strings.YesButton,
                SecondButtonText = PFConstants.Strings.NoThanksButton,
                HideCloseButton = true,
                IgnoreClickOutside = true,
                OnDismissAction = result => answer.TrySetResult(result.GenericResult switch
                {
                    GenericDialogResult.Positive => PFConstants.Strings.YesButton,
                    GenericDialogResult.Negative => PFConstants.Strings.NoThanksButton,
                    _ => string.Empty
                })
            };
            await PresentModalPageAsync(new DXPopupPage(options), hidesNavigationBar: false, dismissOnTappingOutsideContent: false);
            return new FlowControllerDialogResult(await answer.Task);
        }

        /// <summary>
        /// An action sheet over the window's root controller: the index of the tapped option, or null for cancel.
        /// </summary>
        public Task<int?> ShowActionSheet(string cancelText, params string[] options)
        {
            var tapped = new TaskCompletionSource<int?>();
            var sheet = UIAlertController.Create(null, null, UIAlertControllerStyle.ActionSheet);
            for (var i = 0; i < options.Length; i++)
            {
                var index = i;
                sheet.AddAction(UIAlertAction.Create(options[i], UIAlertActionStyle.Default, _ => tapped.TrySetResult(index)));
            }
            sheet.AddAction(UIAlertAction.Create(cancelText, UIAlertActionStyle.Cancel, _ => tapped.TrySetResult(null)));
            UIApplication.SharedApplication.KeyWindow.RootViewController.PresentViewController(sheet, AreAnimationsEnabled, null);
            return tapped.Task;
        }

        public Task<byte[]> ShowPhotoLibraryUI(double maxMB = -1) => new PhotoService(maxMB).PickPhotoAsync();

        public Task<byte[]> CapturePhotoAsync() => new CaptureService().CaptureAsync();

        public Task<byte[]> CropPhotoAsync(byte[] data) => new CropperService(data).Crop();
    }
}
