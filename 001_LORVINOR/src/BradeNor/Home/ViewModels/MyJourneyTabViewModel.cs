using LORVINOR.Forms.DX.MyJourney;

namespace BradeNor.Home.ViewModels;

/// <summary>
/// Hosts the journey view model as a home tab.
/// </summary>
public class MyJourneyTabViewModel : ProxyTabViewModel<DXMyJourneyMainViewModelBase>
{
    public MyJourneyTabViewModel(DXMyJourneyMainViewModelBase contentViewModel) : base(contentViewModel)
    {
    }

    /// <summary>
    /// The journey loads when its tab is picked, as a page does when it appears.
    /// </summary>
    public override void OnTabSelected()
    {
        base.OnTabSelected();        
        PageAppearing();
    }

    public override void OnTabUnselected()
    {
        base.OnTabUnselected();
        PageDisappearing();
    }
}
