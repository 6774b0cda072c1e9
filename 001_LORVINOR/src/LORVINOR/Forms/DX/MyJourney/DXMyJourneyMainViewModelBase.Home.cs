namespace LORVINOR.Forms.DX.MyJourney;

/// <summary>
/// The member's journey, the home page's journey tab.
/// </summary>
public abstract partial class DXMyJourneyMainViewModelBase : ViewModelBase
{
}
