using BradeNor.CustomControls;

namespace BradeNor.Features.Workouts.SaveWorkout.ViewModels;

/// <summary>
/// The survey's questions as a carousel shows them.
/// </summary>
public class SurveyContainerViewModel
{
    public IEnumerable<ICarouselViewItem> Actions { get; init; } = [];
}
