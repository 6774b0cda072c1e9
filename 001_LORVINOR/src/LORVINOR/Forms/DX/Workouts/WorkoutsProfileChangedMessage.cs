namespace LORVINOR.Forms.DX.Workouts;

/// <summary>
/// The member's fitness profile (the workouts' profile) was read or saved.
/// </summary>
public class WorkoutsProfileChangedMessage
{
}
