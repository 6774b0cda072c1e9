namespace LORVINOR.Forms.DX.Workouts;

/// <summary>
/// The member's fitness profile (the workouts' profile) changed.
/// </summary>
public class WorkoutsProfileChangedMessage
{
}

/// <summary>
/// The workouts screen's tab changed (sent under <c>Constants.Messages.ChangeWorkoutsTabMessage</c> with the tab's workouts).
/// </summary>
public class ToggleWorkoutsTabMessage
{
}
