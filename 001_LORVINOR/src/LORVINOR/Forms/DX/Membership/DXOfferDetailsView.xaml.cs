/*
 * Code-behind for a vertical stack layout whose whole content comes from its XAML, loaded by
 * InitializeComponent.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace LORVINOR.Forms.DX.Membership;

public partial class DXOfferDetailsView : VerticalStackLayout
{
	public DXOfferDetailsView()
	{
		InitializeComponent();
	}
}
