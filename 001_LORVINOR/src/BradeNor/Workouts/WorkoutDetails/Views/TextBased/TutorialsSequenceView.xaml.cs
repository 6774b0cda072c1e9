/*
 * Code-behind for a vertical stack layout whose content comes from its XAML through
 * InitializeComponent.
 */
using BradeNor.Workouts.WorkoutDetails.ViewModels.V2.TextBased;

namespace BradeNor.Workouts.WorkoutDetails.Views.TextBased;

public partial class TutorialsSequenceView : VerticalStackLayout
{
    public TutorialsSequenceView()
    {
    	InitializeComponent();
    }
}
