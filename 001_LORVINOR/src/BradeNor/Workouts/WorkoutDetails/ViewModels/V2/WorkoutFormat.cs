namespace BradeNor.Workouts.WorkoutDetails.ViewModels.V2;

/// <summary>
/// Whether a workout is presented as text or as video.
/// </summary>
public enum WorkoutFormat
{
	Text,
	Video
}
