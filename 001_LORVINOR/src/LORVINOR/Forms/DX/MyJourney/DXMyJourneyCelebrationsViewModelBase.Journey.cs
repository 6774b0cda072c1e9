/*
 * Builds the celebration card view model, handing it the view-activities command as it stands when
 * the constructor body runs.
 */
namespace LORVINOR.Forms.DX.MyJourney;

public abstract partial class DXMyJourneyCelebrationsViewModelBase
{
    protected DXMyJourneyCelebrationsViewModelBase()
    {
        CardViewModel = new JourneyCelebrationCardViewModel(ViewMyActivitiesCommand);
    }
}
