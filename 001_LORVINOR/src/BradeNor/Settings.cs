namespace BradeNor;

/// <summary>
/// What the app keeps of the link it was opened with.
/// </summary>
public static partial class Settings
{
    /// <summary>
    /// The link the app was last opened with, as it came.
    /// </summary>
    public static string ParsedDeeplink { get; set; }
}
