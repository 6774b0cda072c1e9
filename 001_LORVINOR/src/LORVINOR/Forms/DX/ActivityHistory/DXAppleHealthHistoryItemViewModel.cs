/*
 * An Apple Health history entry: its type is fixed as AppleHealth, and a description is added to
 * the base date and title.
 */
namespace LORVINOR.Forms.DX.ActivityHistory;

public class DXAppleHealthHistoryItemViewModel : DxMyJourneyHistoryItemViewModel
{
    public DXAppleHealthHistoryItemViewModel(DateTime date, string title, string description) : base(date, title)
    {
        Description = description;
    }

    public override DXActivityType ActivityType => DXActivityType.AppleHealth;
}
