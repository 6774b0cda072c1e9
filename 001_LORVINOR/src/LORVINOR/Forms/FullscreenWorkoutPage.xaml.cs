using LORVINOR.Core.Controls;
using LORVINOR.Features.Account;
using LORVINOR.Core.Services.Backend;
using LORVINOR.Features.Workouts;
using BradeNor.ViewModelBase;

namespace LORVINOR.Forms;

public partial class FullscreenWorkoutPage : ContentPageBase
{
    private void FullscreenVideoPlayerOnVideoOpened(object sender, EventArgs e)
    {
    }

    private void FullscreenVideoPlayerOnVideoPaused(object sender, EventArgs e)
    {
    }

    #region Workout
    /// <summary>
    /// Paired with OnDisappearing for per-visit setup.
    /// </summary>
    protected override void OnAppearing()
    {
    }

    private void VideoPlayerClosedHandler(object sender, EventArgs e)
    {
    }

    protected override void OnDisappearing()
    {
    }

    /// <summary>
    /// Cleanup hook separate from disappearing.
    /// </summary>
    protected override void OnPageCleanup()
    {
    }

    void Init()
    {
    }

    void Destroy()
    {
    }

    /// <summary>
    /// Needed when user changed device orientation without touching to application.
    /// </summary>
    private void OnMainDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e)
    {
    }

    /// <summary>
    /// Virtual so page variants can set their own analytics fields before the shared tracking runs.
    /// </summary>
    protected virtual void TrackWorkoutVideoEngagementEvent(string workoutAction)
    {
    }
    #endregion
}
