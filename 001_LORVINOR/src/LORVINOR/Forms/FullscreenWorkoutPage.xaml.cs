
/*
 * Plays the view model's video fullscreen and reports player activity to analytics. Each
 * appearance subscribes to the player's playing, paused and closed events, turns on autoplay and
 * loads ViewModel.VideoSource; each disappearance removes the same three handlers and stops
 * playback, so subscriptions do not pile up over repeated visits. Play, pause and close each send
 * a workout_video_engagement event with the action, ViewModel.Type and the video name; close also
 * pops the page.
 */
namespace LORVINOR.Forms;

public partial class FullscreenWorkoutPage : ContentPageBase
{
    private void FullscreenVideoPlayerOnVideoOpened(object sender, EventArgs e)
    {
        TrackWorkoutVideoEngagementEvent("play");
    }

    private void FullscreenVideoPlayerOnVideoPaused(object sender, EventArgs e)
    {
        TrackWorkoutVideoEngagementEvent("pause");
    }

    #region Workout
    protected override void OnAppearing()
    {
        base.OnAppearing();
        Init();
    }

    private void VideoPlayerClosedHandler(object sender, EventArgs e)
    {
        TrackWorkoutVideoEngagementEvent("close");
        // The pop task is discarded, so the event handler returns without awaiting navigation.
        _ = Navigation.PopAsync();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        Destroy();
    }

    protected override void OnPageCleanup()
    {
        base.OnPageCleanup();
        Player.Dispose();
    }

    void Init()
    {
        Player.VideoPlaying += FullscreenVideoPlayerOnVideoOpened;
        Player.VideoPaused += FullscreenVideoPlayerOnVideoPaused;
        Player.VideoPlayerClosed += VideoPlayerClosedHandler;
        Player.AutoPlay = true;
        Player.SetVideo(ViewModel.VideoSource);
    }

    void Destroy()
    {
        Player.VideoPlaying -= FullscreenVideoPlayerOnVideoOpened;
        Player.VideoPaused -= FullscreenVideoPlayerOnVideoPaused;
        Player.VideoPlayerClosed -= VideoPlayerClosedHandler;
        Player.Stop();
    }

    /// <summary>
    /// Needed when user changed device orientation without touching to application.
    /// </summary>
    private void OnMainDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e)
    {
    }

    /// <summary>
    /// Virtual so a subclass can set ViewModel.Type before the event is built.
    /// </summary>
    protected virtual void TrackWorkoutVideoEngagementEvent(string workoutAction)
    {
        BradeNor.Analytics.TrackEvent("workout_video_engagement", new() { ["action"] = workoutAction, ["type"] = ViewModel.Type, ["video"] = ViewModel.VideoName });
    }
    #endregion
}
