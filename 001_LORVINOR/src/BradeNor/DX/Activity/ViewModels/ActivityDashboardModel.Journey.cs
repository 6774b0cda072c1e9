using LORVINOR.Core;
using LORVINOR.Forms;
using Microsoft.Extensions.DependencyInjection;

namespace BradeNor.DX.Activity.ViewModels;

public partial class ActivityDashboardModel
{
	/// <summary>
	/// Reads the tab's totals since its start from the backend.
	/// </summary>
	public async Task LoadAsync()
	{
		_pfxService ??= MauiProgram.Services.GetRequiredService<IPFX>();
		ViewState = ContentViewState.Loading;
		ActivitySummaryFetchCompleted(await _pfxService.GetActivitySummary(StartDate));
	}
}
