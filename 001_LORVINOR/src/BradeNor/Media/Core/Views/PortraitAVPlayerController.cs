/*
 * A full-screen AVPlayerViewController for an IMediaElement. Construction disables the first two
 * gesture recognizers on its content view and stores the element's controls flag in Preferences.
 * Each appearance builds a fresh AVPlayer from the element's source with controls shown.
 * Disappearing pauses, replays or records the media depending on the active page view model, and
 * disposes the player when PlayerPickerHelper approves a reset.
 */
using System.Text.Json;
using AVFoundation;
using AVKit;
using MediaPlayer;
using UIKit;

namespace BradeNor.Media.Core.Views;

public sealed class PortraitAVPlayerController : AVPlayerViewController
{
	readonly IMediaElement _mediaElement;
	readonly UIPanGestureRecognizer _panGestureRecognizer;
	readonly UIPinchGestureRecognizer _pinchGestureRecognizer;
	AVPlayer? _player;

	public PortraitAVPlayerController(IMediaElement mediaElement)
	{
		_mediaElement = mediaElement;
		//Indentfied key geatures of AVPlayerViewController to be override when using AVPlayer as view source
		var contentView = View!.Subviews.GetValue(0) as UIView;
		// If the content view or its recognizers are missing, construction stops early: the
		// preference is not written and both gesture fields stay null.
		if (contentView is null || contentView.GestureRecognizers is null)
			return;

		Preferences.Default.Set(nameof(_mediaElement.ShouldShowPlaybackControls), _mediaElement.ShouldShowPlaybackControls);

		// These casts require the first two recognizers to be a pan and then a pinch; any other
		// order throws InvalidCastException.
		_panGestureRecognizer = (UIPanGestureRecognizer)contentView.GestureRecognizers.GetValue(0)!;
		_pinchGestureRecognizer = (UIPinchGestureRecognizer)contentView.GestureRecognizers.GetValue(1)!;
		//Disable swipe down to player dimiis functionality
		_panGestureRecognizer.Enabled = false;
		//Disable pinch gestures to zoom in and out functionality with default player resize contont
		_pinchGestureRecognizer.Enabled = false;
	}
	public override void ViewWillAppear(bool animated)
	{
		base.ViewWillAppear(animated);

		// A new player is created on every appearance from the element's current source.
		_player = new AVPlayer(_mediaElement.Source.GetPlayerItem());

		// This will enable user to have controls back while navigate to fullScreen player
		ShowsPlaybackControls = true;
		PlayerPickerHelper.UpdateSource($"{_mediaElement.Source}");
		PlayerPickerHelper.UpdateShouldShowPlaybackControls(ShowsPlaybackControls);
		if (MPNowPlayingInfoCenter.DefaultCenter.NowPlaying is not null)
			MPNowPlayingInfoCenter.DefaultCenter.NowPlaying.PlaybackDuration = _player.CurrentItem.Duration.Seconds;
		Player = _player;
	}

	public override void ViewWillDisappear(bool animated)
	{
		var pt = RootPageViewModel.ActiveChildViewModel;
		// With one of these view models active, leaving pauses the element. Otherwise, a looping
		// element resumes, a non-looping one is recorded as the last playing media, and the stored
		// controls preference is removed.
		if (pt is NewsFeedPageViewModel || pt is LiveScoreboardPageViewModel || pt is LiveTvPageViewModel ||
		    pt is ReplayPageViewModel || pt is FeaturedMatchesPageViewModel)
		{
			_mediaElement.Pause();
		}
		else
		{
			if (_mediaElement.ShouldLoopPlayback)
				_mediaElement.Play();
			else
				PlayerPickerHelper.UpdateLastPlayingMedia();
			Preferences.Default.Remove(nameof(_mediaElement.ShouldShowPlaybackControls));
		}

		// Because of the short-circuit &&, ResetMedia runs only if ShouldRemoveMedia returns true;
		// both receive the source serialized as JSON. The player is disposed only when both return
		// true.
		if (PlayerPickerHelper.ShouldRemoveMedia(JsonSerializer.Serialize(_mediaElement.Source))
			&& PlayerPickerHelper.ResetMedia(JsonSerializer.Serialize(_mediaElement.Source)))
		{
			Player?.Dispose();
		}

		base.ViewWillDisappear(animated);
	}

	protected override void Dispose(bool disposing)
	{
		base.Dispose(disposing);
	}
}
