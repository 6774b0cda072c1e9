/*
 * A strength routine history entry: its type is always Strength, and its title is optional.
 */
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.ActivityHistory;

public class DXRoutineHistoryItemViewModel : DxMyJourneyHistoryItemViewModel
{
    public DXRoutineHistoryItemViewModel(DateTime date, string title = null) : base(date, title)
    {
    }

    public override DXActivityType ActivityType => DXActivityType.Strength;
}
