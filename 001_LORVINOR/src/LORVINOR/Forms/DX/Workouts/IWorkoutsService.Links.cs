using LORVINOR.Models;

namespace LORVINOR.Forms.DX.Workouts;

public partial interface IWorkoutsService
{
    /// <summary>
    /// The library's workouts of that workout type, under its name.
    /// </summary>
    Task<WorkoutsDX<PredefinedRoutine>> GetWorkoutsDXByCategory(string category);

    /// <summary>
    /// Has the backend pick the member's workouts from their fitness profile; false when it picks none (the member
    /// has no fitness level yet, as the profile builder reminder tells).
    /// </summary>
    Task<bool> BuildProfile();

    /// <summary>
    /// The library's categories (its collections), each as a list.
    /// </summary>
    Task<WorkoutsDX<WorkoutCategoryList>> GetWorkoutsDX();
}
