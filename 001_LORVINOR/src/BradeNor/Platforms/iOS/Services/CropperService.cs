/*
 * Shows a TOCropViewController in circular style for a photo given as bytes and returns the crop
 * as PNG bytes. Crop decodes the bytes into a UIImage and hooks the cancel and crop-to-circle
 * events. It then presents the controller modally from the key window's root view controller and
 * awaits a TaskCompletionSource that one of those events settles.
 */
using System;
using System.Threading.Tasks;
using Bind_TOCropViewController;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using LORVINOR.Core;
using UIKit;

namespace BradeNor.Platforms.iOS.Services
{
    public class CropperService
    {
        private byte[] _photo;
        private readonly TaskCompletionSource<byte[]> _taskCompletionSource = new TaskCompletionSource<byte[]>();

        public CropperService(byte[] photo)
        {
            _photo = photo;
        }

        public async Task<byte[]> Crop()
        {
            var image = new UIImage(NSData.FromArray(_photo));
            var controller = new TOCropViewController(image, TOCropViewCroppingStyle.Circular, TOCropViewControllerAspectRatio.None);
            // Cancel dismisses the cropper and faults the task, so the caller sees an exception
            // rather than null.
            controller.OnWillDismissWithCancelButton += a =>
            {
                controller.DismissViewController(true, null);
                _taskCompletionSource.TrySetException(new Exception("User cancelled the operation"));
            };
            controller.OnDidCropToCircleImage += (croppedImage, a, b) =>
            {
                controller.DismissViewController(true, null);
                // The callback's image parameter is checked by type; anything that is not a
                // UIImage is treated like a cancel.
                if (croppedImage is UIImage crop)
                {
                    // The stored photo is overwritten with the cropped bytes before they are
                    // handed back.
                    _photo = crop.AsPNG().ToArray();
                    _taskCompletionSource.TrySetResult(_photo);
                }
                else
                {
                    _taskCompletionSource.TrySetException(new Exception("User cancelled the operation"));
                }
            };
        
            var vc = UIApplication.SharedApplication.KeyWindow.RootViewController;
            vc.PresentModalViewController(controller, true);

            return await _taskCompletionSource.Task;
        }
    }
}
