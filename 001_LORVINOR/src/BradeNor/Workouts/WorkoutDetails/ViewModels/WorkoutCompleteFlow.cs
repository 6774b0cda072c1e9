namespace BradeNor.Workouts.WorkoutDetails.ViewModels;

/// <summary>
/// Whether completion happens for a single workout or for a program.
/// </summary>
public enum WorkoutCompleteFlow
{
	Workout,
	Program
}
