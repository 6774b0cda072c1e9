using Microsoft.Maui.Controls;
using BradeNor.Workouts.Historical.ViewModel;

namespace BradeNor.Workouts.Landing.ViewModels;

/// <summary>
/// Adds nothing to its base; it exists as the concrete type for this screen.
/// </summary>
public class WorkoutsMoreSectionViewModel : WorkoutsMoreSectionViewModelBase
{
}
