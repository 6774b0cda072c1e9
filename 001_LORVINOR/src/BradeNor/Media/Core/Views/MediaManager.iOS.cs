/*
 * Drives an AVPlayer on behalf of an IMediaElement. Public commands and Update methods forward to
 * virtual Platform methods that push element properties into the player or its
 * AVPlayerViewController. Observer callbacks push player state such as volume, mute, status,
 * errors and end of playback back into the element. The player, item and view controller arrive
 * through setter-only properties, and each observer field is replaced through a setter that
 * releases the previous observer. Most methods do nothing while no player exists, and Dispose
 * tears down observers, detaches the item and restores the idle timer.
 */
using AVFoundation;
using AVKit;
using CoreMedia;
using Foundation;
using BradeNor.Media.Core.Primitives;
using Microsoft.Maui.Dispatching;
using Microsoft.Extensions.Logging;
using UIKit;

namespace BradeNor.Media.Core.Views;

public partial class MediaManager : IDisposable
{
	readonly IMediaElement mediaElement;
	readonly IMauiContext mauiContext;
	readonly IDispatcher dispatcher;
	readonly ILogger logger;

	AVPlayer? player;
	Metadata? metaData;
	/// <summary>
	/// Becomes true once PlatformUpdateSpeed applies the element's speed to a running player. Until
	/// then, each Play call retries the speed update.
	/// </summary>
	bool isInitialSpeedSet;

	/// <summary>
	/// Initial fires each KVO callback once at registration with the current value, and New
	/// delivers the new value on each change.
	/// </summary>
	protected const NSKeyValueObservingOptions valueObserverOptions
			 = NSKeyValueObservingOptions.Initial | NSKeyValueObservingOptions.New;

	IDisposable? currentItemErrorObserver;
	NSObject? errorObserver;
	NSObject? itemFailedToPlayToEndTimeObserver;
	NSObject? playbackStalledObserver;
	NSObject? playedToEndObserver;

	AVPlayerItem? playerItem;
	AVPlayerViewController? playerViewController;

	IDisposable? rateObserver;
	IDisposable? statusObserver;
	IDisposable? timeControlStatusObserver;
	IDisposable? volumeObserver;
	IDisposable? mutedObserver;

	public MediaManager(IMauiContext context, IMediaElement mediaElement, IDispatcher dispatcher)
	{
		mauiContext = context;
		this.mediaElement = mediaElement;
		this.dispatcher = dispatcher;
		logger = context.Services.CreateLogger<MediaManager>();
	}

	protected IMediaElement MediaElement
	{
		get => mediaElement;
	}

	protected IMauiContext MauiContext
	{
		get => mauiContext;
	}

	protected IDispatcher Dispatcher
	{
		get => dispatcher;
	}

	protected ILogger Logger
	{
		get => logger;
	}

	/// <summary>
	/// Setter-only: the class reads the backing field, which stays null until something assigns it.
	/// </summary>
	protected AVPlayer Player
	{
		set => player = value;
	}

	public void Play()
	{
		if (player?.CurrentItem is not null)
		{
			try
			{
				player.Play();

				// Speed is applied after Play because PlatformUpdateSpeed acts only when the rate
				// is above zero; for example, Speed 1.5 then yields rate 1.5. DefaultRate is the
				// rate a later Play resumes at.
				if (!isInitialSpeedSet)
				{
					PlatformUpdateSpeed();
				}
				player.DefaultRate = (float)MediaElement.Speed;
			}
			catch (Exception ex)
			{
				Logger.LogError(ex, "Play failed");
			}
		}
	}

	public void Pause()
	{
		if (player?.CurrentItem is not null)
		{
			player.Pause();
		}
	}

	public void Stop()
	{
		if (player?.CurrentItem is not null)
		{
			player.Pause();
			// Stop pauses and then seeks to zero, so the next Play starts from the beginning.
			player.Seek(CMTime.Zero);
		}
	}

	public void UpdateAspect() => PlatformUpdateAspect();

	public void UpdateSpeed() => PlatformUpdateSpeed();

	public void UpdateShouldKeepScreenOn() => PlatformUpdateShouldKeepScreenOn();

	public void UpdateShouldMute() => PlatformUpdateShouldMute();

	public void UpdateShouldLoopPlayback() => PlatformUpdateShouldLoopPlayback();
	public void UpdateShouldShowPlaybackControls() => PlatformUpdateShouldShowPlaybackControls();
	public void UpdateStatus() => SetStatus();
	public void UpdateVolume() => PlatformUpdateVolume();

	protected virtual void PlatformPlay() => player?.Play();
	protected virtual void PlatformPause() => player?.Pause();
	/// <summary>
	/// PlatformStop only pauses; unlike Stop, it leaves the position unchanged.
	/// </summary>
	protected virtual void PlatformStop() => player?.Pause();
	protected virtual void PlatformUpdateAspect()
	{
		if (playerViewController is not null)
		{
			// Fill stretches, AspectFill crops to fill, and any other Aspect value letterboxes.
			playerViewController.VideoGravity = MediaElement.Aspect switch
			{
				Aspect.Fill => AVLayerVideoGravity.Resize,
				Aspect.AspectFill => AVLayerVideoGravity.ResizeAspectFill,
				_ => AVLayerVideoGravity.ResizeAspect,
			};
		}
	}

	protected virtual void PlatformUpdateSpeed()
	{
		// A paused player (rate 0) is left alone so that changing Speed never starts playback.
		// Play later applies the speed through DefaultRate.
		if (player is not null && player.Rate > 0)
		{
			isInitialSpeedSet = true;
			player.Rate = (float)MediaElement.Speed;
		}
	}

	protected virtual void PlatformUpdateShouldLoopPlayback()
	{
		if (player is not null)
		{
			// None keeps the player on the item when it ends, so PlayedToEnd can seek back and
			// replay; Pause stops playback there.
			player.ActionAtItemEnd = MediaElement.ShouldLoopPlayback
				? AVPlayerActionAtItemEnd.None
				: AVPlayerActionAtItemEnd.Pause;
		}
	}

	protected virtual void PlatformUpdateShouldKeepScreenOn()
	{
		if (player is not null)
		{
			// The idle-timer setting is app-wide, and Dispose resets it to false.
			UIApplication.SharedApplication.IdleTimerDisabled = MediaElement.ShouldKeepScreenOn;
		}
	}

	protected virtual void PlatformUpdateShouldMute()
	{
		if (player is not null)
		{
			player.Muted = MediaElement.ShouldMute;
		}
	}

	protected virtual void PlatformUpdateShouldShowPlaybackControls()
	{
		if (player is not null)
		{
			// Only the player is checked here, so the view controller must be assigned whenever a
			// player is, or this line throws.
			playerViewController!.ShowsPlaybackControls = MediaElement.ShouldShowPlaybackControls;
		}
	}

	/// <summary>
	/// A timescale of 1 gives the seek target one-second resolution.
	/// </summary>
	protected virtual void PlatformUpdatePosition() => player?.Seek(CMTime.FromSeconds(MediaElement.Position.TotalSeconds, 1));

	protected virtual void PlatformUpdateVolume()
	{
		if (player is not null)
		{
			player.Volume = (float)MediaElement.Volume;
		}
	}

	/// <summary>
	/// Each observer setter releases the previous observer before storing the new one. Assigning
	/// null therefore tears the observer down, and reassigning replaces the old registration.
	/// </summary>
	protected IDisposable? CurrentItemErrorObserver
	{
		set
		{
			currentItemErrorObserver?.Dispose();
			currentItemErrorObserver = value;
		}
	}


	/// <summary>
	/// Notification observers are unregistered from the default center rather than disposed.
	/// </summary>
	protected NSObject? ErrorObserver
	{
		set
		{
			if (errorObserver is not null)
			{
				NSNotificationCenter.DefaultCenter.RemoveObserver(errorObserver);
			}
			errorObserver = value;
		}
	}

	protected NSObject? ItemFailedToPlayToEndTimeObserver
	{
		set
		{
			if (itemFailedToPlayToEndTimeObserver is not null)
			{
				NSNotificationCenter.DefaultCenter.RemoveObserver(itemFailedToPlayToEndTimeObserver);
			}
			itemFailedToPlayToEndTimeObserver = value;
		}
	}

	protected NSObject? PlaybackStalledObserver
	{
		set
		{
			if (playbackStalledObserver is not null)
			{
				NSNotificationCenter.DefaultCenter.RemoveObserver(playbackStalledObserver);
			}
			playbackStalledObserver = value;
		}
	}

	protected NSObject? PlayedToEndObserver
	{
		set
		{
			if (playedToEndObserver is not null)
			{
				NSNotificationCenter.DefaultCenter.RemoveObserver(playedToEndObserver);
				playedToEndObserver = null;
			}
			playedToEndObserver = value;
		}
	}
	protected AVPlayerItem? PlayerItem
	{
		set => playerItem = value;
	}

	protected AVPlayerViewController? PlayerViewController
	{
		set => playerViewController = value;
	}

	protected IDisposable? RateObserver
	{
		set
		{
			rateObserver?.Dispose();
			rateObserver = value;
		}
	}
	protected IDisposable? StatusObserver
	{
		set
		{
			statusObserver?.Dispose();
			statusObserver = value;
		}
	}
	protected IDisposable? TimeControlStatusObserver
	{
		set
		{
			timeControlStatusObserver?.Dispose();
			timeControlStatusObserver = value;
		}
	}

	protected IDisposable? VolumeObserver
	{
		set
		{
			volumeObserver?.Dispose();
			volumeObserver = value;
		}
	}

	protected IDisposable? MutedObserver
	{
		set
		{
			mutedObserver?.Dispose();
			mutedObserver = value;
		}
	}

	/// <summary>
	/// Returns at once when external playback is allowed; otherwise it queues an empty dispatch
	/// onto the dispatcher.
	/// </summary>
	void CheckAirPlayStatus()
	{
		if (player!.AllowsExternalPlayback)
			return;

		Task.Run(async () =>
		{
			await Dispatcher.DispatchAsync(() =>
			{
			});
		});
	}

	public void Dispose()
	{
		Dispose(disposing: true);
	}

	void SetPoster()
	{
	}


	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			// Error and end observers are removed before the item is detached and disposed, so no
			// callback for the old item reaches the element afterward.
			CurrentItemErrorObserver = null;
			ErrorObserver = null;
			ItemFailedToPlayToEndTimeObserver = null;
			PlayedToEndObserver = null;
			// These calls repeat the null assignments above; with the fields already null, they
			// have nothing left to release.
			DestroyErrorObservers();
			DestroyPlayedToEndObserver();

			// Detaching the item before disposing it means the player never holds a disposed item.
			player?.ReplaceCurrentItemWithPlayerItem(null);

			playerItem?.Dispose();
			playerItem = null;

			RateObserver = null;
			StatusObserver = null;
			TimeControlStatusObserver = null;
			VolumeObserver = null;
			MutedObserver = null;
			UIApplication.SharedApplication.IdleTimerDisabled = false;

			playerViewController?.Dispose();
			playerViewController = null;
		}
	}

	void AddStatusObservers()
	{
		// Requires the player to be set. The rate is watched through the notification API and the
		// other properties through key-value observing; each assignment replaces any earlier
		// observer.
		StatusObserver = player!.AddObserver("status", valueObserverOptions, StatusChanged);
		TimeControlStatusObserver = player.AddObserver("timeControlStatus", valueObserverOptions, TimeControlStatusChanged);
		RateObserver = AVPlayer.Notifications.ObserveRateDidChange(player, RateChanged);
		VolumeObserver = player.AddObserver("volume", valueObserverOptions, VolumeChanged);
		MutedObserver = player.AddObserver("muted", valueObserverOptions, MutedChanged);
	}

	void VolumeChanged(NSObservedChange e)
	{
		// This syncs player to element, the reverse direction of PlatformUpdateVolume.
		mediaElement.Volume = player!.Volume;
	}

	void MutedChanged(NSObservedChange e)
	{
		mediaElement.ShouldMute = player!.Muted;
	}

	void AddErrorObservers()
	{
		// Any callback from these three sources removes all of the error observers before calling
		// MediaFailed. Later errors go unreported until AddErrorObservers runs again.
		CurrentItemErrorObserver = playerItem!.AddObserver("error", valueObserverOptions, _ =>
		{
			DestroyErrorObservers();
			MediaElement.MediaFailed();
		});
		ErrorObserver = AVPlayerItem.Notifications.ObserveNewErrorLogEntry(ErrorOccurred);
		ItemFailedToPlayToEndTimeObserver = AVPlayerItem.Notifications.ObserveItemFailedToPlayToEndTime(ErrorOccurred);
	}

	void AddPlayedToEndObserver()
	{
		// The observer is scoped to the current item, so other items' end notifications are
		// ignored.
		PlayedToEndObserver = AVPlayerItem.Notifications.ObserveDidPlayToEndTime(playerItem!, PlayedToEnd);
	}

	void DestroyErrorObservers()
	{
		currentItemErrorObserver?.Dispose();
		currentItemErrorObserver = null;

		ErrorObserver = null;
		ItemFailedToPlayToEndTimeObserver = null;
	}

	void DestroyPlayedToEndObserver()
	{
		PlayedToEndObserver = null;
	}

	void StatusChanged(NSObservedChange obj)
	{
		SetStatus();
		CheckAirPlayStatus();
	}

	void TimeControlStatusChanged(NSObservedChange obj)
	{
		SetIsBuffering();
	}

	void ErrorOccurred(object? sender, NSNotificationEventArgs args)
	{
		DestroyErrorObservers();
		MediaElement.MediaFailed();
	}

	void PlayedToEnd(object? sender, NSNotificationEventArgs args)
	{
		// Looping seeks to zero and plays again. With ActionAtItemEnd set to None, the player is
		// still on the item, so this restarts it.
		if (MediaElement.ShouldLoopPlayback)
		{
			player?.Seek(CMTime.Zero);
			player?.Play();
		}
		else
		{
			MediaElement.MediaEnded();
		}
	}

	void RateChanged(object? sender, NSNotificationEventArgs args)
	{
		// Each rate change reapplies the element's mute flag to the player.
		player!.Muted = MediaElement.ShouldMute;
	}
}
