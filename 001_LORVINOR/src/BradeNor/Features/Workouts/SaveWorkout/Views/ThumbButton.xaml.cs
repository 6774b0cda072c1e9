/*
 * Touchable border used as a thumb button. Selecting it only switches the border color of its
 * content frame between the Active100 and Light80 resource colors.
 */
using BradeNor.CustomControls;

namespace BradeNor.Features.Workouts.SaveWorkout.Views;

public class ThumbButton : TouchableBorder
{
    public bool IsSelected
    {
        // The content is cast to Frame, so content of any other type makes this setter throw.
        set => ((Frame)Content).BorderColor = value ? ResourcesExtension.GetColor("Active100") : ResourcesExtension.GetColor("Light80");
    }

    public ThumbButton()
    {
        InitializeComponent();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
    [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("Root")]
    private void InitializeComponent()
    {
        global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(ThumbButton));
    }
}
