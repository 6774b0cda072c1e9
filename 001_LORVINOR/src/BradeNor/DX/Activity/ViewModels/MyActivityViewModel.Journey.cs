namespace BradeNor.DX.Activity.ViewModels;

public partial class MyActivityViewModel
{
	public MyActivityViewModel()
	{
		MyActivityDashboard = new MyActivityDashboardViewModel();
		MyActivityHistory = new MyActivityHistoryViewModel();
	}
}
