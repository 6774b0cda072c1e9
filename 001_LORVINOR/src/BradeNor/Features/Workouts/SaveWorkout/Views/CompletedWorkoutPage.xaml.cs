using System.Diagnostics.CodeAnalysis;
using BradeNor.Features.Workouts.SaveWorkout.ViewModels;
using LORVINOR.Forms;

namespace BradeNor.Features.Workouts.SaveWorkout.Views;

public partial class CompletedWorkoutPage : ContentPageBase
{
    /// <summary>
    /// Root is declared non-null after loading, so members may use it without null checks.
    /// </summary>
    [MemberNotNull(nameof(Root))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
    private void InitializeComponent()
    {
        global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(CompletedWorkoutPage));
    }
}
