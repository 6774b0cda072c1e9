/*
 * Unauthenticated perks page that creates its own PerksUnAuthViewModel as binding context.
 */
using LORVINOR.Forms.DX.Perks.ViewModels;
using Microsoft.Maui.Controls.Shapes;

namespace LORVINOR.Forms.DX.Perks.Views;

public partial class PerksUnAuthPage 
{
	public PerksUnAuthPage( )
	{
		InitializeComponent();
		BindingContext = new PerksUnAuthViewModel();
	}
}
