using LORVINOR.Core;
using LORVINOR.Forms.DX.Workouts;

namespace LORVINOR.Forms;

/// <summary>
/// The fitness and training link shows a signed-in member the home's workouts, fetched anew.
/// </summary>
public class FitnesTrainingLinkHandler(IWorkoutsService workoutsService) : BaseLinkHandler
{
    public override IntentTypes Type => IntentTypes.FITNESS_AND_TRAINING;

    protected override async Task<bool> OnHandleLink(LinkIntent data)
    {
        if (await OnlyIfLoggedIn(NavigationService))
            return false;
        await workoutsService.CheckIfWorkoutsChanged();
        await NavigationService.GoTo<BradeNor.Home.ViewModels.WorkoutsTabViewModel>();
        return true;
    }
}
