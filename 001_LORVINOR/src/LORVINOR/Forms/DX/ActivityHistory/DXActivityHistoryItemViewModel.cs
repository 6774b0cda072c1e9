/*
 * An activity history entry whose type and source text are supplied by its creator rather than
 * fixed by the subclass.
 */
namespace LORVINOR.Forms.DX.ActivityHistory;

public class DXActivityHistoryItemViewModel : DxMyJourneyHistoryItemViewModel
{
    private readonly string _source;

    public DXActivityHistoryItemViewModel(DateTime date, string title, DXActivityType activityType, string source, string description) : base(date, title)
    {
        Description = description;
        ActivityType = activityType;
        _source = source;
    }

    public override DXActivityType ActivityType { get; }

    public override string Source => _source;
}
