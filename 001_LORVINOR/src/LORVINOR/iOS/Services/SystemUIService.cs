/*
 * Implements several platform services on UIKit. The UI service adds and removes overlay, tooltip
 * and offline-snackbar views on the key window's root view. Most of that work is queued to the
 * main thread, and each view reference is cleared when its view is removed. PhotoService presents
 * the system photo picker and turns the first picked image into JPEG bytes through a one-shot
 * completion source. The screenshot service observes the system screenshot notification and raises
 * its base event. ShareService writes a stream to a fresh temporary folder and offers the file in
 * an activity sheet.
 */
using System.Runtime.CompilerServices;

using CoreGraphics;

using Foundation;

using MobileCoreServices;

using LORVINOR.Core;
using LORVINOR.Core.Interfaces.Processes;
using LORVINOR.Core.Salesforce;
using LORVINOR.Core.Services;
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Mobile.Views.iOS;

using BradeNor;

using PhotosUI;

using UIKit;

using RectangleF = CoreGraphics.CGRect;
using SizeF = CoreGraphics.CGSize;

namespace LORVINOR.iOS.Services
{
    public partial class NativeUIServiceiOS : INativeUIService
    {
        /// <summary>
        /// Each field holds the view of one overlay kind, and null means no such view is held.
        /// </summary>
        UIView nativeView = null;
        UIView snackbar = null;
        UIView sensitiveView = null;
        UIView tooltip = null;
        UIView offlineSnackbar = null;
        bool shouldShowOfflineSnackbar = false;

        /// <summary>
        /// Serializes removing and clearing nativeView in HideGlobalOverlay.
        /// </summary>
        Lock globalOverlayLock = new ();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideGlobalOverlay()
        {
            lock (globalOverlayLock)
            {
                nativeView?.RemoveFromSuperview();
                nativeView = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowOfflineSnackbar(bool forceShow = false)
		{
			// The request is recorded even when the device is online and nothing is shown. Only a
			// user-initiated hide clears it.
			shouldShowOfflineSnackbar = true;
            if (NetworkWatcher.Shared.ConnectionState != NetworkWatcher.NetworkState.Offline)
            {
                return;
            }

            // Unless forced, the snackbar is shown only when more than SNACK_DELAY seconds have
            // passed since the last one. For example, if SNACK_DELAY were 5, a call made 3 seconds
            // after the last show does nothing.
            if (forceShow || (DateTime.Now - _lastOfflineSnackShow).TotalSeconds > SNACK_DELAY)
            {
                // The timestamp is updated before showing, so quickly repeated calls are held back
                // by the delay.
                _lastOfflineSnackShow = DateTime.Now;

                // we have last snack - close it (improve UI flow)
                HideOfflineSnackbar(false);
                RunShowOfflineSnackbarAction();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowSnackbar(string text, SnackbarType snackbarType = SnackbarType.Regular)
		{
			// Only WithUndoButton turns on the undo button. Regular and any other type show plain
			// text.
			ApptentiveSnackbar.ShowText(text, snackbarType == SnackbarType.WithUndoButton);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void HideOfflineSnackbar(bool userInitiated = true)
		{
			// An internal hide, such as the one in ShowOfflineSnackbar, leaves the request set.
			if (userInitiated)
				shouldShowOfflineSnackbar = false;
			
			// Removal is queued to the main thread because UIKit views must be changed there. The
			// field is cleared in the same block, so it matches what is on screen.
			InvokeOnMainThread(() =>
            {
                offlineSnackbar?.RemoveFromSuperview();
                offlineSnackbar = null;
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowTooltip(DXTooltip virtualTooltip)
		{
			try
			{
				InvokeOnMainThread(() =>
				{
					var view = new TooltipView(virtualTooltip);
					// The tooltip field is assigned even when there is no key window and the view
					// is never added.
					tooltip = view.GetView();
					if (UIApplication.SharedApplication.KeyWindow != null)
						UIApplication.SharedApplication.KeyWindow.RootViewController?.View.AddSubview(tooltip);
				});
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message, ex);
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void HideTooltip() =>
            InvokeOnMainThread(() =>
            {
                tooltip?.RemoveFromSuperview();
                tooltip = null;
            });

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowSensitiveDataOverlay()
        {
            InvokeOnMainThread(() =>
            {
                // Any earlier sensitive view is removed first, so repeated calls leave one view
                // rather than a stack of them.
                sensitiveView?.RemoveFromSuperview();
                sensitiveView = null;

                if (UIApplication.SharedApplication.KeyWindow != null)
                {
                    var view = new SensitiveView();
                    sensitiveView = view.GetView();
                    UIApplication.SharedApplication.KeyWindow.RootViewController?.View.AddSubview(sensitiveView);
                }
            });
        }			

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void HideSensitiveDataOverlay() =>
            InvokeOnMainThread(() =>
            {
                sensitiveView?.RemoveFromSuperview();
                sensitiveView = null;
            });

        public bool AreAnimationsEnabled => true;

        public bool IsShowingOverlay
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => nativeView != null;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NativeUIServiceiOS() : base() { }
    }

    /// <summary>
    /// Each instance serves one pick. Its completion source can finish only once, so a second
    /// PickPhotoAsync on the same instance returns the already-finished task.
    /// </summary>
    public class PhotoService
    {
        private readonly TaskCompletionSource<byte[]> _taskCompletionSource = new TaskCompletionSource<byte[]>();
        /// <summary>
        /// Size limit in megabytes. The default of -1 means no limit.
        /// </summary>
        private double _mb;
        [MethodImpl(MethodImplOptions.NoInlining)]
		public PhotoService(double mb = -1)
		{
			_mb = mb;
		}

		/// <summary>
		/// Shows the photo library over the window's root controller; the task ends with the picked
		/// photo's bytes, or is cancelled.
		/// </summary>
		public Task<byte[]> PickPhotoAsync()
		{
			var picker = new PHPickerViewController { Delegate = new CustomPickerViewControllerDelegate { CompletedHandler = PickerResultsToMediaFile } };
			UIApplication.SharedApplication.KeyWindow.RootViewController.PresentViewController(picker, true, null);
			return _taskCompletionSource.Task;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PickerResultsToMediaFile(PHPickerResult[] res)
		{
    		// Only the first result is used. An empty array, which the picker returns when the
    		// user cancels, cancels the task.
    		var itemProvider = res.Select(r => r.ItemProvider).FirstOrDefault();
			if (itemProvider == null)
			{
				_taskCompletionSource.TrySetCanceled();
				return;
			}

			itemProvider.LoadObject<UIImage>((image, error) =>
			{
				if (error == null)
				{
					// The image is encoded as JPEG at quality 0.3.
					var data = image.AsJPEG(.3f);

					var imageBytes = data.ToArray();
					if (_mb > -1)
					{
						// Bytes are converted to megabytes by dividing by 1024 twice, so 3,145,728
						// bytes gives 3.0.
						double currentFileSize = imageBytes.Length / 1024.0 / 1024;
						if (currentFileSize > _mb)
							_taskCompletionSource.TrySetCanceled();
					}
					_taskCompletionSource.TrySetResult(imageBytes);
				} else
					_taskCompletionSource.TrySetCanceled();
			});
		}
       
    }
    

    internal class CustomPickerViewControllerDelegate : PHPickerViewControllerDelegate
    {
        /// <summary>
        /// The handler runs in the dismissal completion, after the picker has left the screen. If
        /// no handler is set, the results are dropped.
        /// </summary>
        public Action<PHPickerResult[]> CompletedHandler { private get; set; }

        public override void DidFinishPicking(PHPickerViewController picker, PHPickerResult[] results)
        {
            picker.DismissViewController(true, () =>
            {
                if (CompletedHandler != null)
                    CompletedHandler(results);
            });
        }
	}

	public class ScreenshotServiceiOS : ScreenshotService
	{
		private NSObject screenshotObserver;
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Subscribe()
		{
			var center = NSNotificationCenter.DefaultCenter;

			// Each screenshot notification calls UserDidTakeScreenshot, which raises the base
			// class's event.
			screenshotObserver = center.AddObserver(UIApplication.UserDidTakeScreenshotNotification, UserDidTakeScreenshot);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Unsubscribe()
		{
			var center = NSNotificationCenter.DefaultCenter;

			// The observer added in Subscribe is removed by its token.
			if (screenshotObserver != null)
			{
				center.RemoveObserver(screenshotObserver);
				screenshotObserver = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UserDidTakeScreenshot(NSNotification notification) =>
			RaiseScreenshotTakenEvent();
	}

	public partial class ShareService : IShareService
	{
		private const string SHARE_TEMP_FOLDER = "share_temp";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShareService() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public async Task Share(Stream content, string name, ShareFileType fileType)
		{
			var webview = UIApplication.SharedApplication.KeyWindow.RootViewController;

			// JPG and EXCEL map to their own extensions, and every other type, PDF included, gets
			// "pdf".
			var ext = fileType switch
			{
				ShareFileType.JPG => "jpg",
				ShareFileType.EXCEL => "xlsx",
				_ => "pdf"
			};

			var path = Path.Combine(Foundation.NSFileManager.DefaultManager.GetTemporaryDirectory().Path, SHARE_TEMP_FOLDER);

			// The folder is deleted and recreated on each share. Only the latest file remains, and
			// FileMode.CreateNew below never meets a leftover file.
			if (Directory.Exists(path))
                Directory.Delete(path, true);

            Directory.CreateDirectory(path);

			// For example, the name "report" with EXCEL gives share_temp/report.xlsx inside the
			// temporary directory.
			var filepath = Path.Combine(path, $"{name}.{ext}");
			using (var fileStream = new FileStream(filepath, FileMode.CreateNew))
			{
				await content.CopyToAsync(fileStream);
			}

			var nsUrl = new NSUrl(filepath, false);

			var nsItem = UIActivityViewController.GetActivityItem(nsUrl);
			UIActivityViewController share = null;

			share = new UIActivityViewController(new[] { nsItem }, new NSObject[] { });

			share.PopoverPresentationController.SourceView = webview.View;
			// The popover is anchored to a 10×10 rect at the middle of the root view's bottom
			// edge. For a 390×844 frame, that rect starts at (195, 844).
			share.PopoverPresentationController.SourceRect = new CoreGraphics.CGRect(webview.View.Frame.Width / 2, webview.View.Frame.Height, 10, 10);
			
			// The task completes when presentation finishes, not when the user is done sharing.
			await webview.PresentViewControllerAsync(share, true);
		}
	}
}
