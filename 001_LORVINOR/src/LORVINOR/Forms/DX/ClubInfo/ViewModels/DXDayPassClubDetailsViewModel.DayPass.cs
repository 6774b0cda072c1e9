using BradeNor;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Forms.DX.DayPass.Views;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class DXDayPassClubDetailsViewModel
{
	/// <summary>
	/// The club that offers the member's day pass; Continue goes on to confirm their age.
	/// </summary>
	public DXDayPassClubDetailsViewModel(string pfxClubId) : base(pfxClubId)
	{
		_userManager = DependencyContainer.Resolve<IUserManager>();
		DayPassWarningMessage = Strings.DayPassWarningMessage;
		IsDayPassWarningMessageVisible = !string.IsNullOrEmpty(DayPassWarningMessage);
		ContinueCommand = new AsyncCommand(async () =>
		{
			TrackCtaGA(Strings.Continue);
			await Shell.Current.Navigation.PushAsync(new DXDayPassConfirmAgePage());
		});
		BackCommand = new AsyncCommand(() => Shell.Current.Navigation.PopAsync());
	}
}
