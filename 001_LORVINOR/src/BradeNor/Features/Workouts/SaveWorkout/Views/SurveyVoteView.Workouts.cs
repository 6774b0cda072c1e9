using BradeNor.Features.Workouts.SaveWorkout.ViewModels;

namespace BradeNor.Features.Workouts.SaveWorkout.Views;

/// <summary>
/// A survey question voted on with a thumb up or down; the vote goes to the question and to whoever
/// set the action.
/// </summary>
public partial class SurveyVoteView
{
    Grid Root => this.FindByName<Grid>(nameof(Root));

    ThumbButton ThumbUp => this.FindByName<ThumbButton>(nameof(ThumbUp));

    ThumbButton ThumbDown => this.FindByName<ThumbButton>(nameof(ThumbDown));

    SurveyVoteItem ViewModel => (SurveyVoteItem)BindingContext;

    public Action<bool> SetValueAction { get; set; }

    /// <summary>
    /// A thumb up votes yes, a thumb down no.
    /// </summary>
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        ThumbUp.Command = new Command(() => SetValueHandler(true));
        ThumbDown.Command = new Command(() => SetValueHandler(false));
    }
}
