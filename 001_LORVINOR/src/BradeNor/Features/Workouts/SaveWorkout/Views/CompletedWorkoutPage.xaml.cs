/*
 * Page that loads its XAML layout and then binds to the view model passed in by the caller; it
 * creates none itself.
 */
using System.Diagnostics.CodeAnalysis;
using BradeNor.Features.Workouts.SaveWorkout.ViewModels;
using LORVINOR.Forms;

namespace BradeNor.Features.Workouts.SaveWorkout.Views;

public partial class CompletedWorkoutPage : ContentPageBase
{
    public CompletedWorkoutPage(CompletedWorkoutViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
