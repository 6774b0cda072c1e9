/*
 * Page code-behind that replaces its binding context with a new club-details view model on every
 * window-inset change.
 */
using Microsoft.Maui.Controls;

using LORVINOR.Forms;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace BradeNor.DX.ChooseClub.Views;

public partial class ClubDetailsPage : ContentPageBase
{
	protected override void OnWindowInsetsChanged(Thickness inset) => BindingContext = new DXClubDetailsViewModel();
}
