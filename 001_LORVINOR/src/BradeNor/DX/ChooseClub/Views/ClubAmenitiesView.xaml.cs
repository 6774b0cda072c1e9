/*
 * XAML view code-behind whose constructor only loads its markup.
 */
using Microsoft.Maui.Controls;

namespace BradeNor.DX.ChooseClub.Views;

public partial class ClubAmenitiesView
{
	public ClubAmenitiesView()
	{
		InitializeComponent();
	}
}
