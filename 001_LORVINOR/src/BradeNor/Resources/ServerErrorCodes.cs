/*
 * Server error code strings. The identifiers are upper snake case while the values are PascalCase,
 * so compare by value.
 */
namespace BradeNor.Resources;

public static class ServerErrorCodes
{
	public const string WAIVER_UNAVAILABLE_FOR_MINOR = "WaiverUnavailableForMinor";

	public const string MEMEBER_HAS_OVERDUE_BALANCE = "MemberHasOverdueBalance";

	public const string ZENOTI_MEMBERSHIP_FORMS_NOT_FOUND = "ZenotiMembershipFormsNotFound";

	public const string DEVICE_ID_MISMATCH_EXCEPTION = "DeviceIdMismatchException";
}
