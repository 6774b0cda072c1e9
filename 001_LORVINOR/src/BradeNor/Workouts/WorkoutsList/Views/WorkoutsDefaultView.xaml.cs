/*
 * Grid whose content is defined in its XAML and loaded by InitializeComponent.
 */
using System.Runtime.CompilerServices;
using BradeNor.Workouts.WorkoutsList.ViewModels;

namespace BradeNor.Workouts.WorkoutsList.Views;

public partial class WorkoutsDefaultView : Grid
{
	public WorkoutsDefaultView()
	{
		InitializeComponent();
	}
}
