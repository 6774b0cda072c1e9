/*
 * Sets up the activity history card: it resolves its services from the app container and makes a
 * command that opens the full activity history page.
 */
using LORVINOR.Core;
using LORVINOR.Forms;
using Microsoft.Extensions.DependencyInjection;

namespace BradeNor.DX.Activity.ViewModels;

public partial class MyActivityHistoryViewModel
{
	public MyActivityHistoryViewModel()
	{
		_pfxService = MauiProgram.Services.GetRequiredService<IPFX>();
		_userManager = MauiProgram.Services.GetRequiredService<IUserManager>();
		ShowHistoryCommand = new Command(async () => await PushAsync<LORVINOR.Forms.DX.ActivityHistory.DXAllActivityHistoryPage>(new LORVINOR.Forms.DX.ActivityHistory.DXAllActivityHistoryViewModel()));
	}
}
