namespace BradeNor;

/// <summary>
/// The sender of the app-wide page messages: CleanupPage asks every live page and view model to clean up.
/// </summary>
public sealed class TiendasEventManager
{
    public const string CleanupPage = nameof(CleanupPage);

    public static TiendasEventManager Instance { get; } = new();
}
