using BradeNor.Media.Views;

namespace BradeNor.Media.Core;

/// <summary>
/// A video player as the device's player drives it: what it plays, how (aspect, speed, volume, mute, loop,
/// controls, screen kept on), where it is, and what it is told of (a failure, the end).
/// </summary>
public interface IMediaElement
{
    MediaSource Source { get; }

    TimeSpan Position { get; }

    Aspect Aspect { get; }

    double Speed { get; }

    double Volume { get; set; }

    bool ShouldMute { get; set; }

    bool ShouldLoopPlayback { get; }

    bool ShouldKeepScreenOn { get; }

    bool ShouldShowPlaybackControls { get; }

    void Play();

    void Pause();

    void MediaFailed();

    void MediaEnded();
}
