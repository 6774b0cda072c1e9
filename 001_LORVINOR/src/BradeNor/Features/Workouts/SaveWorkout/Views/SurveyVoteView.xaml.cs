/*
 * Thumb-up and thumb-down vote control. A vote is forwarded to SetValueAction when one is set,
 * stored on the view model, and then shown by selecting one thumb button and deselecting the
 * other.
 */
using System.Diagnostics.CodeAnalysis;
using BradeNor.Features.Workouts.SaveWorkout.ViewModels;

namespace BradeNor.Features.Workouts.SaveWorkout.Views;

public partial class SurveyVoteView : Grid
{
    public SurveyVoteView()
    {
        InitializeComponent();
    }

    private void SetValueHandler(bool value)
    {
        SetValueAction?.Invoke(value);
        ViewModel.IsThumbUp = value;
        // The two buttons always get opposite states, so true selects ThumbUp and false selects
        // ThumbDown.
        ThumbUp.IsSelected = value;
        ThumbDown.IsSelected = !value;
    }

    [MemberNotNull(nameof(Root))]
    [MemberNotNull(nameof(ThumbUp))]
    [MemberNotNull(nameof(ThumbDown))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
    private void InitializeComponent()
    {
        global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(SurveyVoteView));
    }
}
