namespace LORVINOR.Forms.DX.ActivityHistory;

/// <summary>
/// Health rows always report the health activity type.
/// </summary>
public class DXAppleHealthHistoryItemViewModel : DxMyJourneyHistoryItemViewModel
{
    public override DXActivityType ActivityType => DXActivityType.AppleHealth;
}
