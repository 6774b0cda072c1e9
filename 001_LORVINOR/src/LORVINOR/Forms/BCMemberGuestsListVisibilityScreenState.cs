/*
 * Has the guest-pass states plus UnavailableGuestList; None is zero, the default.
 */
namespace LORVINOR.Forms;

public enum BCMemberGuestsListVisibilityScreenState
{
	None,
	GuestsList,
	EmptyList,
	ConnectionError,
	UnavailableGuestList
}
