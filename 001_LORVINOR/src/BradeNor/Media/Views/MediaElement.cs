/*
 * Provides a simple video player view that keeps a source, a position and a state, and raises
 * events as they change. Assigning Source resets position and state. It then reports MediaOpened
 * or PlaybackError, depending on whether the address parses as an absolute URI. Play, Pause, Stop
 * and Dispose all go through SetState, which refreshes the status label and raises StateChanged
 * only on a real transition. The view shows just a status line and a close button. Callers drive
 * End and assign Position and Duration themselves.
 */
using BradeNor.Media.Core.Primitives;

namespace BradeNor.Media.Views
{
    /// <summary>
    /// What a player plays: a video by its address, and the name it is shown under.
    /// </summary>
    public class MediaSource
    {
        public string Name { get; init; }

        public string Url { get; init; }

        public static MediaSource FromUri(string url, string name = null) => url is null ? null : new MediaSource { Url = url, Name = name ?? url };

        public override string ToString() => Url;
    }

    /// <summary>
    /// The app's video player: it keeps its source, its position and its state (playing, paused,
    /// stopped), tells of each change, and offers to close or stop. The device plays the video.
    /// </summary>
    public class MediaElement : ContentView, IDisposable
    {
        readonly Label _status = new();
        MediaSource _source;
        MediaPlayerState _state = MediaPlayerState.Stopped;
        TimeSpan _position;

        public MediaElement()
        {
            var close = new Button { Text = BradeNor.Resources.Strings.CloseVideoText };
            close.Clicked += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
            Content = new VerticalStackLayout { Children = { _status, close } };
        }

        public event EventHandler<MediaStateChangedEventArgs> StateChanged;
        public event EventHandler MediaOpened;
        public event EventHandler MediaEnded;
        public event EventHandler<MediaPositionChangedEventArgs> PositionChanged;
        public event EventHandler CloseRequested;
        public event EventHandler StopRequested;
        public event EventHandler PlaybackError;

        public MediaSource Source
        {
            get => _source;
            set
            {
                _source = value;
                // The reset also runs for a null source. Clearing the source therefore still
                // raises PositionChanged at zero, and raises StateChanged to Stopped if the player
                // was playing or paused.
                Position = TimeSpan.Zero;
                SetState(MediaPlayerState.Stopped);
                if (value is null)
                    return;
                // Only an absolute address is openable. A relative one such as "videos/a.mp4"
                // raises PlaybackError. The state is left at Stopped either way.
                if (Uri.TryCreate(value.Url, UriKind.Absolute, out _))
                    MediaOpened?.Invoke(this, EventArgs.Empty);
                else
                    PlaybackError?.Invoke(this, EventArgs.Empty);
            }
        }

        public MediaPlayerState State => _state;

        public TimeSpan Duration { get; set; }

        public TimeSpan Position
        {
            get => _position;
            set
            {
                _position = value;
                // Raised on every assignment, even an unchanged value. Duration is whatever was
                // last assigned, or zero if it was never set.
                PositionChanged?.Invoke(this, new MediaPositionChangedEventArgs(value, Duration));
            }
        }

        public void Play()
        {
            // Without a source this does nothing. Since clearing the source also stops playback,
            // the state never reads Playing while there is no source.
            if (_source is not null)
                SetState(MediaPlayerState.Playing);
        }

        public void Pause()
        {
            // Only Playing moves to Paused. Pausing while Stopped or Failed is ignored.
            if (_state == MediaPlayerState.Playing)
                SetState(MediaPlayerState.Paused);
        }

        public void Stop() => SetState(MediaPlayerState.Stopped);

        /// <summary>
        /// The video played to its end.
        /// </summary>
        public void End() => MediaEnded?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Seconds become whole milliseconds for the animation length. For example, 0.25 becomes
        /// 250, and any fraction of a millisecond is dropped.
        /// </summary>
        public Task TranslateToScaled(double x, double y, double seconds) => this.TranslateToAsync(x, y, (uint)(seconds * 1000));

        void SetState(MediaPlayerState state)
        {
            var previous = _state;
            _state = state;
            // The label is rewritten even when the state is unchanged, and cleared when there is
            // no source.
            _status.Text = _source is null ? null : $"{state}: {_source.Name}";
            if (previous != state)
                StateChanged?.Invoke(this, new MediaStateChangedEventArgs(previous, state));
        }

        public void Dispose()
        {
            // The source is dropped first, so the final SetState clears the status label.
            _source = null;
            SetState(MediaPlayerState.Stopped);
        }
    }
}
