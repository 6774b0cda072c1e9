using LORVINOR.Forms.DX.Extensions.Resources.Styles;
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;
using BradeNor.Extensions.Resources.Colors;

namespace LORVINOR.Forms.DX.Perks.Views.FilterAndSort;

public partial class PerksTypeButton : LORVINOR.Forms.DXButton
{
	/// <summary>
	/// Only the XAML sets up this button.
	/// </summary>
	public PerksTypeButton()
	{
        InitializeComponent();
    }
}
