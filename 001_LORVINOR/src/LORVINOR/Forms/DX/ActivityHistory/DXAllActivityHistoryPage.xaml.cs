namespace LORVINOR.Forms.DX.ActivityHistory;

/// <summary>
/// The member's activity history of the last months, by month: their activities and their health
/// store's workouts.
/// </summary>
public partial class DXAllActivityHistoryPage : ContentPageBase
{
    public DXAllActivityHistoryPage()
    {
        InitializeComponent();
    }
}
