namespace BradeNor.Workouts.Landing.ViewModels;

/// <summary>
/// The workouts landing, the home page's workouts tab.
/// </summary>
public abstract partial class WorkoutsMainViewModelBase : LORVINOR.Forms.ViewModelBase
{
}
