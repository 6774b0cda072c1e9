/*
 * Reports whether the device has a usable camera by asking UIImagePickerController whether the
 * camera source type is available, checked again on each read.
 */
using System.Runtime.CompilerServices;
using Foundation;
using LORVINOR.Core.Extensions;
using UIKit;

namespace LORVINOR.iOS.Utils
{
	public class CameraAvailability : BradeNor.ICameraAvailability
	{
		public bool HasCamera
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return UIImagePickerController.IsSourceTypeAvailable(UIImagePickerControllerSourceType.Camera);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CameraAvailability()
		{
		}
	}
}
