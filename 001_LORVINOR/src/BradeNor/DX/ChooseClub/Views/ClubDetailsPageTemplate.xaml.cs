/*
 * Code-behind for a XAML template whose only behaviour is loading its markup in the constructor.
 */
using System.Diagnostics.CodeAnalysis;

using Microsoft.Maui.Controls;

using LORVINOR.Forms;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;
using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Views;

public partial class ClubDetailsPageTemplate
{
	public ClubDetailsPageTemplate()
	{
		InitializeComponent();
	}
}
