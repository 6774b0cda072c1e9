// Stand-in for AVFoundation's player, items and assets: the player keeps its item, rate, volume and
// position and tells its observers when they change; nothing is decoded or played.
using CoreGraphics;
using CoreMedia;
using Foundation;

namespace AVFoundation;

public enum AVPlayerActionAtItemEnd : long { Advance, Pause, None }

public enum AVPlayerStatus : long { Unknown, ReadyToPlay, Failed }

public enum AVPlayerTimeControlStatus : long { Paused, WaitingToPlayAtSpecifiedRate, Playing }

public enum AVLayerVideoGravity { ResizeAspect, ResizeAspectFill, Resize }

public partial class AVAsset : NSObject
{
    public CMTime Duration { get; init; } = CMTime.Zero;
}

public partial class AVUrlAsset : AVAsset
{
    public AVUrlAsset(NSUrl url) => Url = url;
    public NSUrl Url { get; }
}

public partial class AVAssetImageGenerator : NSObject
{
    public AVAssetImageGenerator(AVAsset asset) => Asset = asset;
    public AVAsset Asset { get; }

    /// <summary>No frames are decoded here, so no image is returned.</summary>
    public CGImage CopyCGImageAtTime(CMTime requestedTime, out CMTime actualTime, out NSError outError)
    {
        actualTime = requestedTime;
        outError = new NSError("AVFoundationErrorDomain", -11800, "The frame could not be decoded.");
        return null;
    }
}

public partial class AVPlayerItem : NSObject
{
    public static readonly NSString DidPlayToEndTimeNotification = new("AVPlayerItemDidPlayToEndTimeNotification");
    public static readonly NSString ItemFailedToPlayToEndTimeNotification = new("AVPlayerItemFailedToPlayToEndTimeNotification");
    public static readonly NSString NewErrorLogEntryNotification = new("AVPlayerItemNewErrorLogEntryNotification");

    public AVPlayerItem(AVAsset asset) => Asset = asset;
    public AVPlayerItem(NSUrl url) : this(new AVUrlAsset(url)) { }
    public AVAsset Asset { get; }
    public CMTime Duration => Asset.Duration;
    public NSError Error { get; internal set; }

    public static partial class Notifications
    {
        public static NSObject ObserveDidPlayToEndTime(NSObject objectToObserve, EventHandler<NSNotificationEventArgs> handler) =>
            NSNotificationCenter.DefaultCenter.AddObserver(DidPlayToEndTimeNotification, n => handler(null, new(n)), objectToObserve);

        public static NSObject ObserveItemFailedToPlayToEndTime(EventHandler<NSNotificationEventArgs> handler) =>
            NSNotificationCenter.DefaultCenter.AddObserver(ItemFailedToPlayToEndTimeNotification, n => handler(null, new(n)));

        public static NSObject ObserveNewErrorLogEntry(EventHandler<NSNotificationEventArgs> handler) =>
            NSNotificationCenter.DefaultCenter.AddObserver(NewErrorLogEntryNotification, n => handler(null, new(n)));
    }
}

public partial class AVPlayer : NSObject
{
    public static readonly NSString RateDidChangeNotification = new("AVPlayerRateDidChangeNotification");

    float _rate, _volume = 1;
    bool _muted;

    public AVPlayer() { }
    public AVPlayer(AVPlayerItem item) => CurrentItem = item;

    public AVPlayerItem CurrentItem { get; private set; }
    /// <summary>
    /// ReadyToPlay as soon as an item is set, with no loading or failure.
    /// </summary>
    public AVPlayerStatus Status => CurrentItem is null ? AVPlayerStatus.Unknown : AVPlayerStatus.ReadyToPlay;
    public AVPlayerTimeControlStatus TimeControlStatus => _rate > 0 ? AVPlayerTimeControlStatus.Playing : AVPlayerTimeControlStatus.Paused;
    /// <summary>
    /// Changes only through Seek and item replacement; unlike AVFoundation it does not advance
    /// while Rate is above zero, so the player never posts DidPlayToEndTime.
    /// </summary>
    public CMTime CurrentTime { get; private set; } = CMTime.Zero;
    public AVPlayerActionAtItemEnd ActionAtItemEnd { get; set; } = AVPlayerActionAtItemEnd.Pause;
    public float DefaultRate { get; set; } = 1;
    public bool AllowsExternalPlayback { get; set; } = true;

    public float Rate
    {
        get => _rate;
        set
        {
            _rate = value;
            DidChangeValue("rate");
            DidChangeValue("timeControlStatus");
            NSNotificationCenter.DefaultCenter.PostNotificationName(RateDidChangeNotification, this);
        }
    }

    public float Volume { get => _volume; set { _volume = value; DidChangeValue("volume"); } }

    public bool Muted { get => _muted; set { _muted = value; DidChangeValue("muted"); } }

    public void Play() => Rate = DefaultRate;

    public void Pause() => Rate = 0;

    /// <summary>
    /// Takes effect at once here; AVFoundation seeks asynchronously.
    /// </summary>
    public void Seek(CMTime time) => CurrentTime = time;

    public void ReplaceCurrentItemWithPlayerItem(AVPlayerItem item)
    {
        CurrentItem = item;
        CurrentTime = CMTime.Zero;
        DidChangeValue("status");
    }

    public static partial class Notifications
    {
        public static NSObject ObserveRateDidChange(NSObject objectToObserve, EventHandler<NSNotificationEventArgs> handler) =>
            NSNotificationCenter.DefaultCenter.AddObserver(RateDidChangeNotification, n => handler(null, new(n)), objectToObserve);
    }
}
