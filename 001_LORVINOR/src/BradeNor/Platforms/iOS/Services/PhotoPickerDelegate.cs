/*
 * Forwards both outcomes of a UIImagePickerController to one handler: the info dictionary on a
 * pick and null on cancel. CaptureService uses that null to tell the two apart.
 */
using System;
using Foundation;
using UIKit;

namespace BradeNor.Platforms.iOS.Services
{
    internal class PhotoPickerDelegate : UIImagePickerControllerDelegate
    {
        private Action<NSDictionary> _completedHandler;

        public Action<NSDictionary> CompletedHandler
        {
            set { _completedHandler = value; }
        }

        public override void FinishedPickingMedia(UIImagePickerController picker, NSDictionary info)
        {
            _completedHandler(info);
        }

        public override void Canceled(UIImagePickerController picker)
        {
            _completedHandler(null);
        }
    }
}
