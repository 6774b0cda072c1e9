namespace BradeNor.Utils;

public static partial class RafAbTest
{
    /// <summary>
    /// The text to display in the Refer a Friend section on the main page.
    /// </summary>
    public static string ReferAFriendText { get; } = ResolveReferAFriendText();
}
