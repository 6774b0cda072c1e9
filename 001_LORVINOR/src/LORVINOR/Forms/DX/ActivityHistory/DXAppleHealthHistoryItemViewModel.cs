namespace LORVINOR.Forms.DX.ActivityHistory;

/// <summary>
/// Health rows always report the health activity type.
/// </summary>
public class DXAppleHealthHistoryItemViewModel : DxMyJourneyHistoryItemViewModel
{
    public DXAppleHealthHistoryItemViewModel(DateTime date, string title = null) : base(date, title)
    {
    }

    public override DXActivityType ActivityType => DXActivityType.AppleHealth;
}
