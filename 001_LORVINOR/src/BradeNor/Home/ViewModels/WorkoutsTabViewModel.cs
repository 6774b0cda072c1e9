/*
 * Tab wrapper for the workouts landing view model; selecting the tab adds nothing beyond the base
 * behavior.
 */
using BradeNor.Workouts.Landing.ViewModels;

namespace BradeNor.Home.ViewModels;

public class WorkoutsTabViewModel: ProxyTabViewModel<WorkoutsMainViewModelBase>
{
    public WorkoutsTabViewModel(WorkoutsMainViewModelBase workouts) : base(workouts)
    {
    }

    public override void OnTabSelected()
    {
        base.OnTabSelected();
        
    }
}
