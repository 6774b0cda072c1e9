/*
 * Declares an empty static helper class for this namespace.
 */
namespace LORVINOR.Forms.DX.ReferFriend;

public static class Utils
{
}
