/*
 * Adds a type, description, source and BffItem to history rows. ActivityType and Source return
 * their defaults unless a subclass overrides them, and only derived types can set Description and
 * BffItem.
 */
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.ActivityHistory;

public abstract class DxMyJourneyHistoryItemViewModel : DXMyJourneyHistoryItemBase
{
    protected const int SECONDS_IN_MINUTE = 60;

    private readonly DXActivityType _activityType;

    private string _description;
    private BffBaseHistory _bffItem;

    protected DxMyJourneyHistoryItemViewModel(DateTime date, string title = null) : base(date, title)
    {
    }

    public virtual DXActivityType ActivityType { get; }

    public string Description { get; protected set; }

    public virtual string Source { get; }

    public BffBaseHistory BffItem { get; protected set; }
}
