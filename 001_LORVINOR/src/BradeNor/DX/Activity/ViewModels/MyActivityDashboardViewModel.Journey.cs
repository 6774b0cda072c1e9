using System.Globalization;
using LORVINOR.Core.Extensions;

namespace BradeNor.DX.Activity.ViewModels;

public partial class MyActivityDashboardViewModel
{
	private readonly ActivityDashboard _sleepModel = new();

	/// <summary>
	/// The dashboard's periods become its tabs; this week's shows first.
	/// </summary>
	private void PeriodicalDataListFromSleepDashboard()
	{
		DashboardModels = _sleepModel.Models;
		SwitchTab(MyActivitiesTab.Week);
	}
}

/// <summary>
/// The activity dashboard's periods (this week, this month, this year), each with its totals.
/// </summary>
public class ActivityDashboard
{
	public List<ActivityDashboardModel> Models { get; private set; }

	public async Task GetDashboardAsync()
	{
		var today = DateTime.Today;
		var weekStart = today.AddDays(-(((int)today.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7));
		var models = new List<ActivityDashboardModel>
		{
			new(MyActivityDashboardViewModel.MyActivitiesTab.Week, MyActivityDashboardViewModel.MyActivitiesTab.Week.GetDisplayText(), weekStart, true),
			new(MyActivityDashboardViewModel.MyActivitiesTab.Month, MyActivityDashboardViewModel.MyActivitiesTab.Month.GetDisplayText(), new DateTime(today.Year, today.Month, 1)),
			new(MyActivityDashboardViewModel.MyActivitiesTab.Year, MyActivityDashboardViewModel.MyActivitiesTab.Year.GetDisplayText(), new DateTime(today.Year, 1, 1)),
		};
		await Task.WhenAll(models.Select(m => m.LoadAsync()));
		Models = models;
	}
}
