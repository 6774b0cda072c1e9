using PF.Models;

namespace BradeNor.Workouts.ProgramDetails.ViewModels;

/// <summary>
/// Workout number is carried as text, not as an integer.
/// </summary>
public partial record ProgramWorkoutParameter(
	string ProgramId,
	string ProgramName,
	string WorkoutNumber);
