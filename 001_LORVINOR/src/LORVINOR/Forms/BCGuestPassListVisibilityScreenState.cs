/*
 * Four named values; None is zero, which is the enum's default value.
 */
namespace LORVINOR.Forms;

public enum BCGuestPassListVisibilityScreenState
{
	None,
	GuestsList,
	EmptyList,
	ConnectionError
}
