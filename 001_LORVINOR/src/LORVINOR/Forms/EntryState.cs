/*
 * Eleven values numbered from zero in order, so Disabled is the default value, not None.
 */
namespace LORVINOR.Forms;

public enum EntryState
{
	Disabled,
	EmptyEnabled,
	EmptyEnabledFocused,
	Default,
	Focused,
	Error,
	Success,
	Normal,
	Completed,
	None,
	Progress
}
