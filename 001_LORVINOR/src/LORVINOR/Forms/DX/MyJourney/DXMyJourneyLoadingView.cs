/*
 * Loading indicator that starts its main animation as soon as it is constructed.
 */
namespace LORVINOR.Forms.DX.MyJourney;

public class DXMyJourneyLoadingView : LoadingIndicator
{
    public DXMyJourneyLoadingView()
    {
        PlayAnimation<MainAnimation>();
    }
}
