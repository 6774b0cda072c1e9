/*
 * Builds the activity screen's dashboard and history parts, and a command that opens a blank
 * activity form.
 */
namespace BradeNor.DX.Activity.ViewModels;

public partial class MyActivityViewModel
{
	public MyActivityViewModel()
	{
		MyActivityDashboard = new MyActivityDashboardViewModel();
		MyActivityHistory = new MyActivityHistoryViewModel();
		TrackActivityCommand = new Command(async () => await PushAsync<Views.ActivityPage>(new ActivityViewModel()));
	}
}
