namespace LORVINOR.Forms.DX;

/// <summary>
/// A bottom popup that lists items to pick, each with its icon and text.
/// </summary>
public partial class DXSelectableListBottomPopup : ContentView
{
    public DXSelectableListBottomPopup()
    {
        InitializeComponent();
    }
}
