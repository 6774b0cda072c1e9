namespace LORVINOR.Forms;

/// <summary>
/// This member is used to give Extended Commands an opportunity to influence how they are executed.
/// It gives a chance for the inheritor to override and add behavior such as blocking an execution,
/// or checking for any blocking commands in progress.
///
/// This IExecutionDelegate should be used for expedited navigation requests (e.g. from a menu)
/// </summary>
public interface IExecutionDelegate
{
	#region Identification

	/// <summary>
	/// Screen name reported when tracking command executions.
	/// </summary>
	string TrackingScreenName { get; }

	#endregion

	#region Tracking of Blocking Operations

	public void TrackBlockingTask(Task t);

	/// <summary>
	/// The optional argument gives a minimum gap in milliseconds between executions, and null
	/// passes no gap.
	/// </summary>
	public bool IsBlocked(int? minimumMillisecondsBetweenExecutions = null);

	#endregion

	#region Common Operations

	public void SuspendOperations();

	public void ResumeOperations();

	public void RegisterCommand(ExtendedCommand command);

	public void ReevaluateBlockedStatus();

	#endregion
}
