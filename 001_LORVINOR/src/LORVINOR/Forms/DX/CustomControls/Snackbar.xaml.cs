/*
 * A content view that shows the given text in its main label.
 */
namespace LORVINOR.Forms.DX.CustomControls;

public partial class Snackbar : ContentView
{
    public Snackbar(string text, SnackbarType snackbarType)
    {
        InitializeComponent();

        MainLabel.Text = text;
    }
}
