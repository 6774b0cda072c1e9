namespace BradeNor.Resources
{
    /// <summary>
    /// The keys of the app's shared resources.
    /// </summary>
    public enum ResourceKeys
    {
    }

    public partial class ResourceService
    {
        /// <summary>
        /// The app's resource of the key's name, else its text of that name.
        /// </summary>
        public object Get(ResourceKeys key) =>
            Application.Current?.Resources.TryGetValue(key.ToString(), out var value) == true ? value : Strings.ResourceManager.GetString(key.ToString());

        public T Get<T>(ResourceKeys key) => Get(key) is T value ? value : default;
    }
}
