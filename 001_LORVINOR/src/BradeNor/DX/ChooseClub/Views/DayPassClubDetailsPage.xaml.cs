using Microsoft.Maui.Controls;

using LORVINOR.Forms;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace BradeNor.DX.ChooseClub.Views;

public partial class DayPassClubDetailsPage : ContentPageBase
{
	/// <summary>
	/// Each inset change swaps in a fresh day-pass view model for the same club; its
	/// state is replaced.
	/// </summary>
	protected override void OnWindowInsetsChanged(Thickness inset) => BindingContext = new DXDayPassClubDetailsViewModel(_pfxClubId);
}
