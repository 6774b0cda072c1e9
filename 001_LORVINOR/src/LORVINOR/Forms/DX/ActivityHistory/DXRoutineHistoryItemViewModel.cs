using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.ActivityHistory;

/// <summary>
/// Routine rows always report the strength activity type.
/// </summary>
public class DXRoutineHistoryItemViewModel : DxMyJourneyHistoryItemViewModel
{
    public override DXActivityType ActivityType => DXActivityType.Strength;
}
