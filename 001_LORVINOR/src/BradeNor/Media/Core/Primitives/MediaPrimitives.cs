/*
 * Defines the player's four states and the event data for two kinds of change. A state change
 * carries both the old and new state. A position update carries position and duration, and each
 * defaults to zero.
 */
namespace BradeNor.Media.Core.Primitives
{
    public enum MediaPlayerState
    {
        Stopped,
        Playing,
        Paused,
        Failed
    }

    /// <summary>
    /// MediaElement raises this only when the new state differs from the previous one.
    /// </summary>
    public class MediaStateChangedEventArgs(MediaPlayerState previousState, MediaPlayerState newState) : EventArgs
    {
        public MediaPlayerState PreviousState { get; } = previousState;
        public MediaPlayerState NewState { get; } = newState;
    }

    public class MediaPositionChangedEventArgs(TimeSpan position = default, TimeSpan duration = default) : EventArgs
    {
        public TimeSpan Position { get; } = position;
        public TimeSpan Duration { get; } = duration;
    }
}
