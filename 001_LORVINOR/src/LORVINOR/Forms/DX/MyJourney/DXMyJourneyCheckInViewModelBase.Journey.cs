using BradeNor;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.MyJourney;

public abstract partial class DXMyJourneyCheckInViewModelBase
{
    /// <summary>
    /// Loads the check-in section; it shows loading until its data is in, and the error state when
    /// the load fails.
    /// </summary>
    public async Task InitView()
    {
        ViewState = ContentViewState.Loading;
        try
        {
            await Init();
            ViewState = ContentViewState.Default;
        }
        catch (Exception)
        {
            ViewState = ContentViewState.Error;
            throw;
        }
    }

    /// <summary>
    /// This month's check-ins, counted on the activity dashboard.
    /// </summary>
    protected Task AssignCheckInListAsync(PFXServicesResponse<LORVINOR.Models.CheckInsHistory> checkIns)
    {
        if (checkIns.Ok)
            ActivityDashboard = new DXMyJourneyActivityDashboardViewModelBase { CheckInCount = checkIns.Result.CheckIns.Count };
        return Task.CompletedTask;
    }
}
