using LORVINOR.Forms.DX.Extensions.Resources.Styles;
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;
using BradeNor.Extensions.Resources.Colors;

namespace LORVINOR.Forms.DX.Perks.Views.FilterAndSort;

public partial class PerksCategoryButton : LORVINOR.Forms.DXExtendedButton
{
	/// <summary>
	/// Only the XAML sets up this button.
	/// </summary>
	public PerksCategoryButton()
	{
        InitializeComponent();
    }
}
