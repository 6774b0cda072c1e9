namespace LORVINOR.Forms
{
    /// <summary>
    /// Texts looked up by their keys in the app's string resources, in the current language.
    /// </summary>
    public abstract class DynamicResourceManagerBase
    {
        protected static string Get(string key) => BradeNor.Resources.Strings.ResourceManager.GetString(key) ?? key;
    }
}
