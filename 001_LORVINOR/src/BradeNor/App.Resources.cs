namespace BradeNor
{
    public partial class App
    {
        /// <summary>
        /// The app's resources: its styles, colours and sizes.
        /// </summary>
        public static ResourceDictionary ResDictionary => Application.Current?.Resources;
    }

    public static class ResourceDictionaryExtensions
    {
        /// <summary>
        /// The resource of the key (merged dictionaries included) when it is a T; default otherwise.
        /// </summary>
        public static T GetAs<T>(this ResourceDictionary resources, string key) =>
            resources is not null && resources.TryGetValue(key, out var value) && value is T typed ? typed : default;
    }
}
