/*
 * Section view that fades a notification overlay over its main layout and sizes the About Me area
 * and the edit button by whether the notification grid has any height. An explicit
 * RunNotificationAnimation call and every size change of the notification grid both build a fresh
 * animator with the current grid size. Receive recomputes the heights when a workouts profile
 * message arrives.
 */
using LORVINOR.Forms.DX.Workouts;
using BradeNor.Services;
using BradeNor.Utilities;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyAboutMeSection : ContentView
{
    public DXMyJourneyAboutMeSection()
    {
        InitializeComponent();
    }

    public void RunNotificationAnimation()
    {
        var size = GetNotificationGridSize();

        var overlayTransform = new OverlayAnimator { Overlay = NotificationGrid, Target = MainStackLayout, TargetSize = size };

        // The returned task is discarded, so the caller does not wait for the animation to finish.
        _ = overlayTransform.AnimateToSizeWithFading(NotificationGrid, MainStackLayout);
    }

    private void OnNotificationGridSizeChanged(object sender, EventArgs args)
    {
        var size = GetNotificationGridSize();

        var overlayTransform = new OverlayAnimator { Overlay = NotificationGrid, Target = MainStackLayout, TargetSize = size };

        _ = overlayTransform.AnimateToSizeWithFading(NotificationGrid, MainStackLayout);
    }

    public void Receive(WorkoutsProfileChangedMessage message) => SetHeightOptions();

    private void SetHeightOptions()
    {
        var notificationSize = GetNotificationGridSize();

        // The grid counts as hidden when its height is a negligible fraction of the display
        // height; for example, 0 / 2400 gives 0.
        var notVisible = notificationSize.Height / DeviceDisplay.Current.MainDisplayInfo.Height < 0.00001;

        // When the grid is hidden this is 15; when it is visible it is 55 minus the height ratio,
        // so a 240-high grid on a 2400-high display gives 54.9.
        double account = notVisible ? 15 : 55 - (notificationSize.Height / DeviceDisplay.Current.MainDisplayInfo.Height);

        var value = notVisible ? 50 : 90;

        SetAboutMeHeight(value);
        SetEditButtonMinimumHeight(account);
        SetAboutMeMinimumHeight(value, !notVisible);
    }

    private void SetAboutMeHeight(double v) => AboutMe.HeightRequest = v;

    private void SetEditButtonMinimumHeight(double v) => EditButton.MinimumHeightRequest = v;

    /// <summary>
    /// When b is false, the minimum height falls back to this section's own HeightRequest rather
    /// than a.
    /// </summary>
    private void SetAboutMeMinimumHeight(double a, bool b) => AboutMe.MinimumHeightRequest = b ? a : HeightRequest;
}
