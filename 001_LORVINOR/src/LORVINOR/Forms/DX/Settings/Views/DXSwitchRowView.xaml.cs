/*
 * Row view whose write-only Title, Hint and IsToggled setters push values into its label and
 * switch controls.
 */
namespace LORVINOR.Forms.DX.Settings.Views;

public partial class DXSwitchRowView : ContentView
{
    public DXSwitchRowView()
    {
        InitializeComponent();
    }

    public string Title
    {
        set => titleLabel.Text = value;
    }

    public string Hint
    {
        set
        {
            hintLabel.Text = value;
            // A null or empty hint hides the hint label.
            hintLabel.IsVisible = !string.IsNullOrEmpty(value);
        }
    }

    public bool IsToggled
    {
        set => switchButton.IsToggled = value;
    }
}
