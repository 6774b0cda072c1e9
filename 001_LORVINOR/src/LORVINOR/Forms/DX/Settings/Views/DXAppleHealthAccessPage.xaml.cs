/*
 * Page code-behind whose constructor only loads its XAML-defined layout.
 */
namespace LORVINOR.Forms.DX.Settings.Views;

public partial class DXAppleHealthAccessPage : ContentPageBase
{
	public DXAppleHealthAccessPage()
	{
		InitializeComponent();
    }
}
