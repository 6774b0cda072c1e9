/*
 * Check-in journey view model that holds the activity totals and loading flags the page binds to,
 * and starts its loads when initialised. Init makes the celebrations view model once, refreshes
 * its event, then hands off to PageAppearing. The fetch helpers call the backend and pass each
 * response to the matching completion method. AssignSummaryAsync does the same with a response
 * already in hand.
 */
using LORVINOR.Core;
using LORVINOR.Forms.DX.MyJourney;
using LORVINOR.Models;

namespace LORVINOR.Forms;

public partial class DXMyJourneyCheckInViewModel
{
    /// <summary>
    /// Resolved when the instance is created; GetRequiredService throws if IPFX is not registered.
    /// </summary>
    private readonly IPFX _pfx = MauiProgram.Services.GetRequiredService<IPFX>();
    /// <summary>
    /// Set without change notification, unlike IsCheckInWeekLoading.
    /// </summary>
    private bool isCheckInHistoryLoading;
    private bool _isCheckInWeekLoading;
    private string _totalWorkouts;
    private string _totalCaloriesBurnedString;
    private string _totalWorkoutTimeString;
    private string _totalWorkoutTimeUnit;
    private bool _timeSpentWorkoutVisible;

    public Action CheckInPageTap { get; set; }

    public Action FindAClubPageTap { get; set; }

    public bool IsCheckInWeekLoading { get => _isCheckInWeekLoading; set => SetProperty(ref _isCheckInWeekLoading, value); }

    public PFXServicesResponse<ActivitySummary> ActivitySummary { get; private set; }

    public List<ActivitySummary> ActivitySummaries { get; private set; }

    public DateTime? LastUpdated { get; private set; }

    public List<string> WorkoutDistances { get; private set; }

    public List<string> TimeSpentWorkouts { get; private set; }

    public string TotalWorkouts { get => _totalWorkouts; private set => SetProperty(ref _totalWorkouts, value); }

    public string TotalCaloriesBurnedString { get => _totalCaloriesBurnedString; private set => SetProperty(ref _totalCaloriesBurnedString, value); }

    public string TotalWorkoutTimeString { get => _totalWorkoutTimeString; private set => SetProperty(ref _totalWorkoutTimeString, value); }

    public string TotalWorkoutTimeUnit { get => _totalWorkoutTimeUnit; private set => SetProperty(ref _totalWorkoutTimeUnit, value); }

    /// <summary>
    /// These two raise no change notification when set.
    /// </summary>
    public string TotalTimeSpentString { get; private set; }

    public string TotalTimeUnit { get; private set; }

    public bool TimeSpentWorkoutVisible { get => _timeSpentWorkoutVisible; private set => SetProperty(ref _timeSpentWorkoutVisible, value); }

    /// <summary>
    /// The member's check-ins: the milestone card, then what appearing loads (activity and this
    /// month's check-ins).
    /// </summary>
    protected override Task Init()
    {
        // Created only on the first Init; later calls reuse the same instance.
        Celebrations ??= ActivatorUtilities.CreateInstance<DXMyJourneyCelebrationsViewModel>(MauiProgram.Services);
        Celebrations.UpdateCelebrationEvent();
        PageAppearing();
        return Task.CompletedTask;
    }

    private async Task AssignDateHashChartAsync() => ActivitySummaryYearFetchCompleted(await _pfx.GetActivitySummary());

    private async Task AssignDateHashCheckInListAsync()
    {
        // Both loading flags are raised before the request starts.
        isCheckInHistoryLoading = IsCheckInWeekLoading = true;
        // Asks only for the current month of the current year, taken from the device's local date.
        CheckInsHistoryYearFetchCompleted(await _pfx.GetCheckInsHistory(DateTime.Today.Year, DateTime.Today.Month));
    }

    /// <summary>
    /// Completes at once, because the work is synchronous.
    /// </summary>
    private Task AssignSummaryAsync(PFXServicesResponse<ActivitySummary> activitySummary)
    {
        ActivitySummaryFetchCompleted(activitySummary);
        return Task.CompletedTask;
    }

    /// <summary>
    /// The section shows its loading state through ViewState; there are no dots of its own to stop.
    /// </summary>
    private void StopDotLoadingAnimation()
    {
    }
}
