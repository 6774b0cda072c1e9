using BradeNor.CustomControls;

namespace BradeNor.Features.Workouts.SaveWorkout.Views;

public partial class SurveyView
{
    /// <summary>
    /// The dots under the survey's questions, as its markup names them.
    /// </summary>
    CarouselIndicatorView IndicatorView => this.FindByName<CarouselIndicatorView>(nameof(IndicatorView));
}
