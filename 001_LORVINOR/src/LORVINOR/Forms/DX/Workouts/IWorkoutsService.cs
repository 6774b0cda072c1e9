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
}
