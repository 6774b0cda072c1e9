namespace BradeNor
{
    /// <summary>
    /// The app's texts by their key, in the language it shows.
    /// </summary>
    public class LocalizedResources
    {
        public static LocalizedResources Instance { get; } = new();

        public string this[string key] => Resources.Strings.ResourceManager.GetString(key) ?? key;
    }
}
