/*
 * Wraps the videoPlayer and videoControlBar elements in a content view. It turns player state,
 * end, close, stop and error events into its own events and commands. Several setters write into a
 * FullscreenVideoViewModel taken from BindingContext, so BindingContext must be that type before
 * they run. AutoPlay is checked when media opens and again after SetVideo. Dispose releases both
 * child controls.
 */
using System.Diagnostics.CodeAnalysis;
using BradeNor.Core.Transitions;
using BradeNor.Exceptions;
using BradeNor.Media.Core.Primitives;
using BradeNor.Media.Converters;
using BradeNor.Media.Views;
using BradeNor.Media.Views.Controls;
using BradeNor.Utilities;
using System.ComponentModel;
using System.Windows.Input;

namespace LORVINOR.Forms;

public partial class FullscreenVideoPlayer : ContentView, IDisposable
{
    public FullscreenVideoPlayer()
    {
        InitializeComponent();
    }

    private void VideoPlayerOnStateChanged(object sender, MediaStateChangedEventArgs e)
    {
        // Every state other than Playing is reported as paused.
        if (e.NewState == MediaPlayerState.Playing)
        {
            OnVideoPlaying();
        }
        else
        {
            OnVideoPaused();
        }
    }

    private void OnMediaOpened(object sender, EventArgs e)
    {
        // AutoPlay defaults to false, so playback waits for an explicit Play unless it is set.
        if (AutoPlay)
        {
            Play();
        }
    }

    private void VideoPlayerOnMediaEnded(object sender, EventArgs e)
    {
        // The reset, the position report and the completion command all run on the main thread, in
        // that order.
        ThreadUtility.EnsureInvokedOnMainThread(() =>
        {
            // Rewinds before stopping, then reports freshly constructed position args so that
            // listeners see the reset. The completion command runs last, with this control as its
            // parameter.
            videoPlayer.Position = TimeSpan.Zero;
            Stop();
            OnPositionChanged(this, new MediaPositionChangedEventArgs());

            OnVideoCompletedCommand?.Execute(this);
        });
    }

    #region Properties

    public TimeSpan Position
    {
        set
        {
            // A null reference from the player is logged and swallowed, so setting Position never
            // throws it to the caller.
            try
            {
                videoPlayer.Position = value;
            }
            catch (NullReferenceException e)
            {
                FileLogger.Instance.LogError(
                    new CoreException(CoreExceptionType.MediaManagerPlayerNullRef, "", e));
            }
        }
    }

    public bool Loading
    {
        // The cast throws if BindingContext is not a FullscreenVideoViewModel.
        set
        {
            ((FullscreenVideoViewModel)BindingContext).IsLoading = value;
        }
    }

    /// <summary>
    /// Callers outside the class can set this but cannot read it.
    /// </summary>
    public bool AutoPlay { set; private get; } = false;

    public bool AreTransportControlsEnabled { set { } }

    #endregion

    #region Events

    /// <summary>
    /// Event for the video starting to play.
    /// </summary>
    public event EventHandler VideoPlaying;

    /// <summary>
    /// Event for the video being opened.
    /// </summary>
    public event EventHandler VideoOpened;

    /// <summary>
    /// Event for the video being paused.
    /// </summary>
    public event EventHandler VideoPaused;

    /// <summary>
    /// Gets called when the user requests the video to close.
    /// </summary>
    public event EventHandler VideoPlayerClosed;

    public event EventHandler<int> VideoPlayerPositionChanged;

    public event EventHandler PlaybackError;

    #endregion

    [TypeConverter(typeof(MediaSourceConverter))]
    public MediaSource VideoSource
    {
        // value.Name is read first, so a null value throws before the player's source changes.
        set
        {
            ((FullscreenVideoViewModel)BindingContext).VideoName = value.Name;
            videoPlayer.Source = value;
        }
    }

    public ICommand OnVideoCompletedCommand
    {
        set; private get;
    }

    public ICommand OnVideoPositionChangedCommand
    {
        set; private get;
    }

    public string ThumbnailURL
    {
        set
        {
            videoControlBar.ThumbnailURL = value;
        }
    }

    public string VideoName
    {
        set
        {
            ((FullscreenVideoViewModel)BindingContext).VideoName = value;
        }
    }

    #region Methods

    public void Play()
    {
        videoPlayer.Play();
    }

    public void Pause()
    {
        videoPlayer.Pause();
    }

    public void Stop()
    {
        videoPlayer.Stop();
    }

    /// <summary>
    /// Unlike the VideoSource setter, this does not update the view model's VideoName, and it logs
    /// null references instead of throwing them.
    /// </summary>
    public void SetVideo(MediaSource video)
    {
        try
        {
            videoPlayer.Source = video;
        }
        catch (NullReferenceException e)
        {
            FileLogger.Instance.LogError(new CoreException(CoreExceptionType.MediaManagerPlayerNullRef, "", e));
        }

        // Play can run here and again from OnMediaOpened once the media opens.
        if (AutoPlay)
        {
            Play();
        }
    }

    private void VideoPlayer_CloseRequested(object sender, EventArgs e)
    {
        VideoPlayerClosed?.Invoke(this, EventArgs.Empty);
    }

    private void VideoPlayer_StopRequested(object sender, EventArgs e)
    {
        // A new SwitchTransition is created on each request to read the current transition type.
        // Disabled stops at once and Fade does nothing. Livetiles moves the player back to the
        // origin over 0.3. Slide moves it down by Height times 1000 over 0.2, so a height of 800
        // gives a y of 800000.
        SwitchTransition transition = new SwitchTransition();
        switch (transition.CurrentTransitionType)
        {
            case TransitionType.Disabled:
                Stop();
                break;
            case TransitionType.Fade:
                break;
            case TransitionType.Livetiles:
                videoPlayer.TranslateToScaled(0, 0, 0.3);
                break;
            case TransitionType.Slide:
                double distance = this.Height;
                videoPlayer.TranslateToScaled(0, distance * 1000, 0.2);
                break;
        }
    }

    private void VideoPlayer_PlaybackError(object sender, EventArgs e)
    {
        PlaybackError?.Invoke(this, EventArgs.Empty);
    }

    public void OnVideoPlaying()
    {
        VideoPlaying?.Invoke(this, EventArgs.Empty);
    }

    public void OnVideoPaused()
    {
        VideoPaused?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Disposes the child controls, then suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            videoPlayer.Dispose();
            videoControlBar.Dispose();
        }
    }

    /// <summary>
    /// Null args are ignored. The value reported is the current position in milliseconds, truncated
    /// to int, so 90.5 seconds becomes 90500.
    /// </summary>
    private void OnPositionChanged(object sender, MediaPositionChangedEventArgs e)
    {
        if (e != null)
        {
            OnVideoPositionChangedCommand?.Execute(e);

            VideoPlayerPositionChanged?.Invoke(this, (int)e.Position.TotalMilliseconds);
        }
    }
    #endregion
}
