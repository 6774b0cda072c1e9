namespace BradeNor.Workouts.WorkoutsList.ViewModels;

/// <summary>
/// Internal screen kinds, with Unknown as the zero default.
/// </summary>
internal enum L3ScreenType
{
	Unknown,
	Workouts,
	Programs
}
