/*
 * Map card control that loads its markup and exposes a write-only BorderColor, stored in
 * BorderColorProperty so the markup can bind to it.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace BradeNor.DX.ChooseClub.Views.Map;

public partial class ClubCard
{
	public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(ClubCard));

    public ClubCard()
	{
		InitializeComponent();
	}

	public Color BorderColor { set => SetValue(BorderColorProperty, value); }
}
