/*
 * Builds workout lists from the full catalogue fetched by GetAllWorkouts(false): one list of all
 * routines filtered to a class type and titled with it, and one list per collection. BuildProfile
 * reports whether the for-you routines are non-empty.
 */
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.Workouts;

public partial class WorkoutsService
{
    public async Task<WorkoutsDX<PredefinedRoutine>> GetWorkoutsDXByCategory(string category)
    {
        var workouts = await GetAllWorkouts(false);
        return new WorkoutsDX<PredefinedRoutine>
        {
            Title = category,
            ContentList = Filter(null, workouts.AllRoutines.ToList(), new() { [GroupType.ClassType] = [category] })
        };
    }

    public async Task<bool> BuildProfile() => (await GetWorkoutsForYou()).Routines.Count > 0;

    public async Task<WorkoutsDX<WorkoutCategoryList>> GetWorkoutsDX() =>
        new() { ContentList = (await GetAllWorkouts(false)).Collections.Select(c => new WorkoutCategoryList { Category = c }).ToList() };
}
