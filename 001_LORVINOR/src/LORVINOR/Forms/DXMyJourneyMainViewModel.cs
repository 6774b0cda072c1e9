/*
 * Creates the check-in child view model and wires its tap callbacks: a check-in tap does nothing,
 * and a find-a-club tap selects fragment index 0.
 */
using LORVINOR.Forms.DX.MyJourney;

namespace LORVINOR.Forms;

public partial class DXMyJourneyMainViewModel : DXMyJourneyMainViewModelBase
{
    void InitViewModels()
    {
        myJourneyCheckInViewModel = new DXMyJourneyCheckInViewModel();
        myJourneyCheckInViewModel.CheckInPageTap = (() => { });
        myJourneyCheckInViewModel.FindAClubPageTap = () => SelectedFragmentIndex = 0;
    }
}
