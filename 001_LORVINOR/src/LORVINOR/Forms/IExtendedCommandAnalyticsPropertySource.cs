using LORVINOR.Core;

namespace LORVINOR.Forms;

/// <summary>
/// This delegate is not required, but if executed on an IExecutionDelegate, will
/// get the properties for the command (which are used to report for analytical purposes.
/// </summary>
public interface IExtendedCommandAnalyticsPropertySource
{
	/// <summary>
	/// Receives the specific command, so the properties can differ per command.
	/// </summary>
	AnalyticsProperties GetAnalyticsPropertiesForCommand(ExtendedCommand command);
}
