/*
 * Category button built on DXExtendedButton; its constructor only loads the XAML-defined layout.
 */
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;

namespace LORVINOR.Forms.DX.Perks.Views.FilterAndSort;

public partial class PerksCategoryButton : LORVINOR.Forms.DXExtendedButton
{
	public PerksCategoryButton()
	{
        InitializeComponent();
    }
}
