namespace LORVINOR.Forms.DX.ActivityHistory;

/// <summary>
/// General history row whose activity type and source are set per instance, not fixed by the
/// subclass.
/// </summary>
public class DXActivityHistoryItemViewModel : DxMyJourneyHistoryItemViewModel
{
    private readonly string _source;

    public override DXActivityType ActivityType { get; }

    public override string Source => _source;
}
