/*
 * Fullscreen workout page whose engagement analytics report the virtual tour type.
 */
namespace LORVINOR.Forms;

public class FullscreenVirtualTourPage : FullscreenWorkoutPage
{
    public FullscreenVirtualTourPage(FSWorkoutViewModel viewModel) : base(viewModel)
    {
    }

    protected override void TrackWorkoutVideoEngagementEvent(string workoutAction)
    {
        // Set common fields.
        ViewModel.Type = AnalyticsPropertyValues.VirtualTour;

        // Runs after Type is set, since the base method reads ViewModel.Type into the event.
        base.TrackWorkoutVideoEngagementEvent(workoutAction);
    }
}
