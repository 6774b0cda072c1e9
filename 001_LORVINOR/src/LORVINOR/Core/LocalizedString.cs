namespace LORVINOR.Core
{
    /// <summary>
    /// A text of the app's string resources filled with its values.
    /// </summary>
    public static class LocalizedString
    {
        public static string Make(string key, params object[] args) =>
            string.Format(BradeNor.Resources.Strings.ResourceManager.GetString(key) ?? key, args);
    }
}
