/*
 * Perk type button built on DXButton; its constructor only loads the XAML layout.
 */
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;

namespace LORVINOR.Forms.DX.Perks.Views.FilterAndSort;

public partial class PerksTypeButton : LORVINOR.Forms.DXButton
{
	public PerksTypeButton()
	{
        InitializeComponent();
    }
}
