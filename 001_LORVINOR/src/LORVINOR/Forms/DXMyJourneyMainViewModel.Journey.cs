using LORVINOR.Forms.DX.MyJourney;

namespace LORVINOR.Forms;

public partial class DXMyJourneyMainViewModel
{
    private DXMyJourneyCheckInViewModel myJourneyCheckInViewModel;

    public DXMyJourneyMainViewModel()
    {
        InitViewModels();
        DXMyJourneyCheckInViewModel = myJourneyCheckInViewModel;
        AboutMeSectionSectionViewModel = new DXMyJourneyAboutMeSectionViewModel();
        TrackerViewModel = new DXFitnessTrackerViewModel();
    }

    /// <summary>
    /// Which part of the member's journey is picked (0: their check-ins).
    /// </summary>
    public int SelectedFragmentIndex { get; set; }
}
