namespace BradeNor;

/// <summary>
/// The app's resources by their key, as its views read them in code.
/// </summary>
public static class ResourcesExtension
{
    /// <summary>
    /// The colour the app's resources keep under the key; none when they keep no colour under it.
    /// </summary>
    public static Color GetColor(string key) =>
        Application.Current?.Resources.TryGetValue(key, out var value) == true ? value as Color : null;
}
