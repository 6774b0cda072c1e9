/*
 * Four states, with None as the zero default, then preregistered, check-in time and started.
 */
namespace BradeNor.Services;

public enum HsspState
{
	None,
	HsspPreregisteredNotStarted,
	HsspTimeToCheckin,
	HsspStarted
}
