namespace LORVINOR.Forms.DX;

/// <summary>
/// The workouts screen the dashboard's workouts open; its view model is given to it.
/// </summary>
public partial class DXWorkoutsPage : ContentPageBase
{
    public DXWorkoutsPage()
    {
        InitializeComponent();
    }
}
