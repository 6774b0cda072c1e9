/*
 * Gets image bytes from the device camera or photo picker through INativeUIService, and the camera
 * path checks camera permission first.
 */
using LORVINOR.Forms;

namespace BradeNor.DX.PersonalDetails.Details
{
	public class PhotoSelector : IPhotoSelector
	{
		private IPermissionService _permissionService;
		private INativeUIService _nativeService;

		public PhotoSelector(IPermissionService permissionService, INativeUIService nativeService)
		{
			_permissionService = permissionService;
			_nativeService = nativeService;
		}

		/// <summary>
		/// Returns null when camera permission is not granted, and the captured bytes otherwise.
		/// </summary>
		public async Task<byte[]> GetImageByCameraCommandHandler()
		{
			var result = new TaskCompletionSource<byte[]>();
			// Any exception thrown here is passed to the result, so the returned task faults with it.
			async Task formOperation()
			{
				var hasPermissions = await _permissionService.CheckPermissionAsync<PermissionService.CameraPermission>();

				if (!hasPermissions)
				{
					result.SetResult(null);
				}
				else
				{
					var capturePhotoBytes = await _nativeService.CapturePhotoAsync();
					result.SetResult(capturePhotoBytes);
				}
			}
			// The continuation runs only on failure and unwraps the aggregate, so the awaited
			// result faults with the original exceptions; TrySetException does nothing if a result
			// is already set.
			formOperation().ContinueWith(t => result.TrySetException(t.Exception.InnerExceptions), TaskContinuationOptions.OnlyOnFaulted);
			return await result.Task;
		}

		public async Task<byte[]> GetImageFromGalleryCommandHandler()
		{
			var result = new TaskCompletionSource<byte[]>();
			// The source completes at once with the picker's bytes, so this returns exactly what
			// PickPhotoAsync gave, and a picker exception propagates directly.
			var capturePhotoBytes = await _nativeService.PickPhotoAsync();
			result.SetResult(capturePhotoBytes);
			return await result.Task;
		}

		public async Task<byte[]> GetFiles()
		{
			var result = new TaskCompletionSource<byte[]>();
			// Same picker call and result as the gallery method.
			var capturePhotoBytes = await _nativeService.PickPhotoAsync();
			result.SetResult(capturePhotoBytes);

			return await result.Task;
		}
	}
}
