namespace LORVINOR.Forms.DX.Workouts;

/// <summary>
/// The member's fitness profile (the workouts' profile) changed.
/// </summary>
public class WorkoutsProfileChangedMessage
{
}
