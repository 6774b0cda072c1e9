using BradeNor.Features.Workouts.SaveWorkout.ViewModels;

namespace BradeNor.Features.Workouts.SaveWorkout.Views;

public partial class SurveyItemTemplateSelector
{
    /// <summary>
    /// The survey's email question gets its entry; every other question is voted on.
    /// </summary>
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item is SurveyEmailItem ? EmailTemplate : VoteTemplate;
}
