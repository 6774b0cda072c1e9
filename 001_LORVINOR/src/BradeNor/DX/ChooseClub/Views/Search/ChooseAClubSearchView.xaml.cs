
/*
 * Search view code-behind whose constructor only loads its XAML markup.
 */
using BradeNor.DX.ChooseClub.ViewModels;
using BradeNor.DX.ChooseClub.Models;

namespace BradeNor.DX.ChooseClub.Views.Search;

public partial class ChooseAClubSearchView
{
	public ChooseAClubSearchView()
	{
		InitializeComponent();
	}
}
