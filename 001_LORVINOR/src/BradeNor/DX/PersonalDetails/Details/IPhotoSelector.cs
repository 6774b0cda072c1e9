namespace BradeNor.DX.PersonalDetails.Details
{
	/// <summary>
	/// A photo for the member's picture: taken with the camera or picked from the library; null when none is given.
	/// </summary>
	public interface IPhotoSelector
	{
		Task<byte[]> GetImageByCameraCommandHandler();
		Task<byte[]> GetImageFromGalleryCommandHandler();
		Task<byte[]> GetFiles();
	}
}
