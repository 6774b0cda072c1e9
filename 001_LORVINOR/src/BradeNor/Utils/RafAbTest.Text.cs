/*
 * Gives the refer-a-friend text from the localized resources.
 */
using BradeNor.Resources;

namespace BradeNor.Utils;

public static partial class RafAbTest
{
    static string ResolveReferAFriendText() => Strings.ReferAFriendText;
}
