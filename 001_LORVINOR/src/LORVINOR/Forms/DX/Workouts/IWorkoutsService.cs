using LORVINOR.Models;

namespace LORVINOR.Forms.DX.Workouts;

public partial interface IWorkoutsService
{
    /// <summary>
    /// Read-only to consumers; only the service sets it.
    /// </summary>
    bool WorkoutsForYouNotReady { get; }
    /// <summary>
    /// Settable from outside so screens can record whether the reminder is open.
    /// </summary>
    bool ProfileBuilderReminderIsInOpenState { get; set; }

    /// <summary>
    /// Keeps the member's goal from the profile builder; false when the backend did not take it.
    /// </summary>
    Task<bool> SaveFitnessGoal(string goal);
}
