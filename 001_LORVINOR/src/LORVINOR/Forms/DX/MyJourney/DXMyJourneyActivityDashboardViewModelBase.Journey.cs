/*
 * Sets up the activity dashboard's two commands: one pushes the full activity list, and the other
 * pushes the activity tracking page, each with a new view model created on every tap.
 */
using BradeNor.DX.Activity.ViewModels;
using BradeNor.DX.Activity.Views;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyActivityDashboardViewModelBase
{
    public DXMyJourneyActivityDashboardViewModelBase()
    {
        ShowAllCommand = new Command(async () => await PushAsync<MyActivityPage>(new MyActivityViewModel()));
        TrackActivityCommand = new Command(async () => await PushAsync<ActivityPage>(new ActivityViewModel()));
    }
}
