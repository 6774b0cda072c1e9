using Microsoft.Maui.Controls;

using LORVINOR.Forms;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;
using BradeNor.Resources.Strings;

namespace BradeNor.DX.ChooseClub.Views;

public partial class DayPassClubDetailsPage : ContentPageBase
{
	/// <summary>
	/// Each inset change swaps in a fresh day-pass view model that reuses the current one's
	/// services.
	/// </summary>
	protected override void OnWindowInsetsChanged(Thickness inset) => BindingContext = new DXDayPassClubDetailsViewModel(ViewModel.DayPassService, inset, ViewModel.AnalyticsService, ViewModel.MenuService, ViewModel.PageService, ViewModel.Localize, ViewModel.ClubService, ViewModel.ClubDetailsFeature, ViewModel.CheckInFeature);
}
