/*
 * Title part of a club card, with no code beyond InitializeComponent.
 */
using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Views.Ancillary;

public partial class ClubCardTitleView : ContentView
{
	public ClubCardTitleView()
	{
		InitializeComponent();
	}
}
