/*
 * Presents the iOS image picker over the native view controller of the current page and turns the
 * picker's delegate callback into an awaitable result. CaptureAsync builds the picker and wires a
 * PhotoPickerDelegate whose handler dismisses the picker and settles a TaskCompletionSource. It
 * then presents the picker and awaits that task. A picked image comes back as PNG bytes; a cancel
 * or a non-image result faults the task with an exception.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CoreGraphics;
using Foundation;
using MediaPlayer;
using MobileCoreServices;
using ObjCRuntime;
using LORVINOR.Core;
using UIKit;
using Bind_TOCropViewController;

namespace BradeNor.Platforms.iOS.Services
{
    public class CaptureService
    {
        /// <summary>
        /// One completion source per instance, shared by every CaptureAsync call on it; once
        /// settled, later Try calls do nothing and later awaits see the same outcome.
        /// </summary>
        private readonly TaskCompletionSource<byte[]> _taskCompletionSource = new TaskCompletionSource<byte[]>();

        public async Task<byte[]> CaptureAsync()
        {
            var vc = ApplicationService.GetPageFromCurrentPage().Handler.PlatformView as UIViewController;
            var picker = new UIImagePickerController();
            picker.MediaTypes = (UIImagePickerController.AvailableMediaTypes(UIImagePickerControllerSourceType.Camera) ?? Array.Empty<string>()).ToList().Append(UTType.UTF32PlainText.ToString()).ToArray();
            
            // With no camera available, the picker keeps the default source type UIKit gives it.
            if (UIImagePickerController.IsSourceTypeAvailable(UIImagePickerControllerSourceType.Camera))
                picker.SourceType = UIImagePickerControllerSourceType.Camera;
            
            var pickerDelegate = new PhotoPickerDelegate();
            pickerDelegate.CompletedHandler = async (info) =>
            {
                // Dismissal is awaited before the task is settled, so the caller resumes only
                // after the picker has been dismissed.
                await vc.DismissViewControllerAsync(true);
                
                // A null info means cancel, as PhotoPickerDelegate passes it; that case and any
                // media type other than an image both reach the faulting branch.
                if (info != null && info[UIImagePickerController.MediaType].ToString() == UTType.Image)
                {
                    // The edited image wins; the original is used when the dictionary holds no
                    // edited version.
                    var image = info[UIImagePickerController.EditedImage] as UIImage ??
                                info[UIImagePickerController.OriginalImage] as UIImage;

                    if (image != null)
                    {
                        var imageBytes = image.AsPNG().ToArray();
                        _taskCompletionSource.TrySetResult(imageBytes);
                    }
                }
                else
                {
                    _taskCompletionSource.TrySetException(new Exception("User cancelled the operation"));
                }
            };
            picker.Delegate = pickerDelegate;
            
            await vc.PresentViewControllerAsync(picker, true);
            
            return await _taskCompletionSource.Task;
        }
        
        public static bool IsCaptureSupported
        {
            get { return OperatingSystem.IsIOSVersionAtLeast(13); }
        }
    }
}
