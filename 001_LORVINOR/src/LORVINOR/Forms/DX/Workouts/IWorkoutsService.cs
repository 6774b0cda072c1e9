using LORVINOR.Models;
using LORVINOR.Models.Analytics;

namespace LORVINOR.Forms.DX.Workouts;

public interface IWorkoutsService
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
