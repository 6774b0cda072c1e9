using LORVINOR.Forms.DX.MyJourney;
using LORVINOR.ModuleSettings;

namespace BradeNor.Home.ViewModels;

/// <summary>
/// Hosts the journey view model as a home tab.
/// </summary>
public class MyJourneyTabViewModel : ProxyTabViewModel<DXMyJourneyMainViewModelBase>
{
    public override void OnTabSelected()
    {
        base.OnTabSelected();        
    }
}
