// Stand-in for MediaPlayer's now-playing info and remote commands: the info is kept, and a command
// calls the targets added to it when the host sends it (MPRemoteCommand.Send).
using Foundation;
using UIKit;

namespace MediaPlayer;

public enum MPRemoteCommandHandlerStatus : long { Success, NoSuchContent, NoActionableNowPlayingItem = 110, DeviceNotFound = 120, CommandFailed = 200 }

public enum MPNowPlayingInfoMediaType : ulong { None, Audio, Video }

public partial class MPMediaItemArtwork : NSObject
{
    public MPMediaItemArtwork(UIImage image) => Image = image;
    public UIImage Image { get; }
}

public partial class MPNowPlayingInfo
{
    public string Title { get; set; }
    public string Artist { get; set; }
    public string AlbumArtist { get; set; }
    public string AlbumTitle { get; set; }
    public string Album { get; set; }
    public NSUrl AssetUrl { get; set; }
    public double? PlaybackDuration { get; set; }
    public double? ElapsedPlaybackTime { get; set; }
    public float? PlaybackProgress { get; set; }
    public bool? IsLiveStream { get; set; }
    public double? PlaybackRate { get; set; }
    public double? DefaultPlaybackRate { get; set; }
    public MPNowPlayingInfoMediaType? MediaType { get; set; }
    public MPMediaItemArtwork Artwork { get; set; }
}

public partial class MPNowPlayingInfoCenter : NSObject
{
    public static MPNowPlayingInfoCenter DefaultCenter { get; } = new();
    public MPNowPlayingInfo NowPlaying { get; set; }
}

public partial class MPRemoteCommandEvent : NSObject
{
    public MPRemoteCommand Command { get; init; }
}

public partial class MPChangePlaybackPositionCommandEvent : MPRemoteCommandEvent
{
    public double PositionTime { get; init; }
}

public partial class MPRemoteCommand : NSObject
{
    readonly List<Func<MPRemoteCommandEvent, MPRemoteCommandHandlerStatus>> _targets = new();
    public bool Enabled { get; set; }

    public NSObject AddTarget(Func<MPRemoteCommandEvent, MPRemoteCommandHandlerStatus> handler)
    {
        _targets.Add(handler);
        return this;
    }

    /// <summary>Removes one target, or every target when given null.</summary>
    public void RemoveTarget(NSObject target)
    {
        // AddTarget always returns the command itself, so in this stub removing any one target
        // clears every target. In MediaPlayer, each returned token removes only its own handler.
        if (target is null || target == this)
            _targets.Clear();
    }

    /// <summary>The user presses the command (on the lock screen, headphones, …).</summary>
    public MPRemoteCommandHandlerStatus Send(MPRemoteCommandEvent commandEvent = null)
    {
        if (!Enabled || _targets.Count == 0)
            return MPRemoteCommandHandlerStatus.CommandFailed;
        var status = MPRemoteCommandHandlerStatus.Success;
        foreach (var target in _targets.ToList())
            status = target(commandEvent ?? new MPRemoteCommandEvent { Command = this });
        return status;
    }
}

public partial class MPRemoteCommandCenter : NSObject
{
    public static MPRemoteCommandCenter Shared { get; } = new();
    public MPRemoteCommand PlayCommand { get; } = new();
    public MPRemoteCommand PauseCommand { get; } = new();
    public MPRemoteCommand TogglePlayPauseCommand { get; } = new();
    public MPRemoteCommand NextTrackCommand { get; } = new();
    public MPRemoteCommand PreviousTrackCommand { get; } = new();
    public MPRemoteCommand ChangePlaybackPositionCommand { get; } = new();
    public MPRemoteCommand SkipForwardCommand { get; } = new();
    public MPRemoteCommand SkipBackwardCommand { get; } = new();
}
