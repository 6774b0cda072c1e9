/*
 * Publishes a player's current item to the iOS lock screen and Control Center. SetMetadata
 * registers remote-command handlers on the shared MPRemoteCommandCenter and then writes an
 * MPNowPlayingInfo built from the AVPlayerItem and from the media element's position and speed.
 * Handlers are registered only when the player has no item, the asset URL differs from the
 * published one, or resetRate is set, so repeated calls for the same item just refresh the info.
 * ClearRemoteCommandCenter and ClearNowPlaying undo this work on process-wide shared centers.
 */
using AVFoundation;
using MediaPlayer;
using UIKit;

namespace BradeNor.Media.Core.Primitives;

sealed class Metadata
{
	/// <summary>
	/// This image is shared placeholder artwork. Its Pause identifier distinguishes it from the
	/// Play-tagged image built in SetMetadata.
	/// </summary>
	static readonly UIImage defaultUIImage = new() { AccessibilityIdentifier = "Pause" };
	readonly AVPlayer player;

	public Metadata(AVPlayer player) => this.player = player;

	public void ClearRemoteCommandCenter()
	{
		var commandCenter = MPRemoteCommandCenter.Shared;
		// RemoveTarget(null) detaches every handler from a command. This method also clears the
		// skip and ChangePlaybackPosition commands, which ClearNowPlaying leaves untouched.
		commandCenter.NextTrackCommand.RemoveTarget(null);
		commandCenter.PreviousTrackCommand.RemoveTarget(null);
		commandCenter.PauseCommand.RemoveTarget(null);
		commandCenter.PlayCommand.RemoveTarget(null);
		commandCenter.TogglePlayPauseCommand.RemoveTarget(null);
		commandCenter.SkipForwardCommand.RemoveTarget(null);
		commandCenter.SkipBackwardCommand.RemoveTarget(null);
		commandCenter.ChangePlaybackPositionCommand.RemoveTarget(null);
	}

	public static void ClearNowPlaying(bool isEmbedded)
	{
		MPNowPlayingInfoCenter.DefaultCenter.NowPlaying = null;
		// An embedded player keeps its command handlers, and only the published info is cleared.
		if (isEmbedded)
			return;
		MPRemoteCommandCenter.Shared.NextTrackCommand.RemoveTarget(null);
		MPRemoteCommandCenter.Shared.PreviousTrackCommand.RemoveTarget(null);
		MPRemoteCommandCenter.Shared.PauseCommand.RemoveTarget(null);
		MPRemoteCommandCenter.Shared.PlayCommand.RemoveTarget(null);
		MPRemoteCommandCenter.Shared.TogglePlayPauseCommand.RemoveTarget(null);
	}

	public void SetMetadata(AVPlayerItem playerItem, IMediaElement mediaElement, bool resetRate = false)
	{
		var assetUrl = (playerItem.Asset as AVUrlAsset)?.Url;
		// A second call for the same URL with resetRate false skips this block, so the same
		// handlers are not registered twice for one item. A new URL or resetRate true registers
		// them again.
		if (player.CurrentItem is null || MPNowPlayingInfoCenter.DefaultCenter.NowPlaying?.AssetUrl?.AbsoluteString != assetUrl?.AbsoluteString || resetRate)
		{
			MPRemoteCommandCenter.Shared.PauseCommand.Enabled = true;
			MPRemoteCommandCenter.Shared.PlayCommand.Enabled = true;
			MPRemoteCommandCenter.Shared.TogglePlayPauseCommand.Enabled = true;
			MPRemoteCommandCenter.Shared.NextTrackCommand.Enabled = true;
			MPRemoteCommandCenter.Shared.PreviousTrackCommand.Enabled = true;

			MPRemoteCommandCenter.Shared.PlayCommand.AddTarget(handler =>
			{
				mediaElement.Play();
				return MPRemoteCommandHandlerStatus.Success;
			});

			MPRemoteCommandCenter.Shared.PauseCommand.AddTarget(handler =>
			{
				mediaElement.Pause();
				return MPRemoteCommandHandlerStatus.Success;
			});

			// Next and previous are enabled but only report success; neither changes the track.
			MPRemoteCommandCenter.Shared.NextTrackCommand.AddTarget(handler => MPRemoteCommandHandlerStatus.Success);

			MPRemoteCommandCenter.Shared.PreviousTrackCommand.AddTarget(handler => MPRemoteCommandHandlerStatus.Success);

			var actions = MPRemoteCommandCenter.Shared;

			actions.ChangePlaybackPositionCommand.Enabled = true;

			// Add handler for ChangePlaybackPositionCommand
			actions.ChangePlaybackPositionCommand.AddTarget(mediaElement =>
			{
				// Update the NowPlaying info with the new playback position.
				if (MPNowPlayingInfoCenter.DefaultCenter.NowPlaying is not null)
				{
					// Inside this lambda, mediaElement names the command event, not the
					// IMediaElement parameter. The cast matches the event type that
					// ChangePlaybackPositionCommand delivers.
					var posEvent = (MPChangePlaybackPositionCommandEvent)mediaElement;
					MPNowPlayingInfoCenter.DefaultCenter.NowPlaying.ElapsedPlaybackTime = posEvent.PositionTime;
					// MaxTimeScale keeps the sub-second precision of the position the user dragged
					// to.
					player.Seek(CoreMedia.CMTime.FromSeconds(posEvent.PositionTime, CoreMedia.CMTime.MaxTimeScale));
					return MPRemoteCommandHandlerStatus.Success;
				}
				return MPRemoteCommandHandlerStatus.CommandFailed;
			});
		}

		// Progress is position divided by duration; for example, 30 s into a 120 s item gives
		// 0.25. Rate and default rate both mirror the element's Speed.
		var nowPalyingInfo = new MPNowPlayingInfo
		{
			AlbumArtist = playerItem.Asset.AccessibilityLabel,
			Album = playerItem.Asset.Description,
			AssetUrl = assetUrl,
			PlaybackDuration = playerItem.Duration.Seconds,
			ElapsedPlaybackTime = mediaElement.Position.TotalSeconds,
			PlaybackProgress = (float)(mediaElement.Position.TotalSeconds / playerItem.Duration.Seconds),
			IsLiveStream = playerItem.Duration.IsIndefinite,
			PlaybackRate = mediaElement.Speed,
			DefaultPlaybackRate = mediaElement.Speed,
			MediaType = MPNowPlayingInfoMediaType.Video,
		};
		// A paused player (rate 0) gets the placeholder. A playing player on a new URL gets a
		// frame grabbed from the asset. A playing player on the same URL gets the Pause-tagged
		// image when the rate is positive and a Play-tagged image otherwise.
		if (player.Rate == 0)
		{
			nowPalyingInfo.Artwork = new MPMediaItemArtwork(defaultUIImage);
		}
		else if (MPNowPlayingInfoCenter.DefaultCenter.NowPlaying?.AssetUrl?.AbsoluteString != assetUrl?.AbsoluteString)
		{
			// CMTime(3, 1) means value 3 over timescale 1, which is 3 seconds. Errors are
			// discarded, and a null frame falls back to the placeholder.
			var frame = new AVAssetImageGenerator(playerItem.Asset).CopyCGImageAtTime(new CoreMedia.CMTime(3, 1), out CoreMedia.CMTime _, out Foundation.NSError _);
			nowPalyingInfo.Artwork = new MPMediaItemArtwork(frame is null ? defaultUIImage : UIImage.FromImage(frame));
		}
		else
		{
			nowPalyingInfo.Artwork = new MPMediaItemArtwork(player.Rate > 0f ? defaultUIImage : new UIImage() { AccessibilityIdentifier = "Play" });
		}

		// The info is published last, so the URL comparisons above still see the previous item's
		// info.
		MPNowPlayingInfoCenter.DefaultCenter.NowPlaying = nowPalyingInfo;
	}
}
