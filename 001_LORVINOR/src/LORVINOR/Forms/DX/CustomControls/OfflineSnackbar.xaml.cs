/*
 * A grid banner that hides itself when its close control is tapped.
 */
namespace LORVINOR.Forms.DX.CustomControls;

public partial class OfflineSnackbar : Grid
{
	public OfflineSnackbar()
	{
		InitializeComponent();
	}

    private void OnCloseTapped(object sender, EventArgs args)
    {
        IsVisible = false;
    }
}
