/*
 * ClubCard is a ContentView whose only code runs InitializeComponent.
 */
using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Views.List;

public partial class ClubCard : ContentView
{
	public ClubCard()
	{
		InitializeComponent();
	}
}
