using AVFoundation;
using Microsoft.Extensions.Logging;

namespace BradeNor.Media.Core.Views;

public partial class MediaManager
{
	/// <summary>
	/// A player that failed tells its element the media failed.
	/// </summary>
	void SetStatus()
	{
		if (player?.Status == AVPlayerStatus.Failed)
			MediaElement.MediaFailed();
	}

	/// <summary>
	/// The player waits for more of the video before it plays on.
	/// </summary>
	void SetIsBuffering()
	{
		if (player?.TimeControlStatus == AVPlayerTimeControlStatus.WaitingToPlayAtSpecifiedRate)
			Logger.LogDebug("Buffering {Source}", MediaElement.Source);
	}
}
