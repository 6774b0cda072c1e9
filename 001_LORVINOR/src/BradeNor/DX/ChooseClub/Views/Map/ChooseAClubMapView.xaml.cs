/*
 * Map view code-behind whose constructor only loads its XAML markup.
 */
using LORVINOR.Core.Constants;
using BradeNor.DX.ChooseClub.Models;
using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Views.Map;

public partial class ChooseAClubMapView
{
	public ChooseAClubMapView()
	{
		InitializeComponent();
	}
}
