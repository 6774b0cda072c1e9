/*
 * XAML view code-behind whose constructor only loads its markup.
 */
using Microsoft.Maui.Controls;

using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace BradeNor.DX.ChooseClub.Views;

public partial class ClubInfoView
{
	public ClubInfoView()
	{
		InitializeComponent();
	}
}
