using Newtonsoft.Json;

namespace LORVINOR.Core
{
    public static class PreferencesExtensions
    {
        extension(Preferences)
        {
            /// <summary>
            /// A list kept under the key (as JSON), or the default when none is kept.
            /// </summary>
            public static List<string> Get(string key, List<string> defaultValue) =>
                Preferences.Get(key, (string)null) is { } json ? JsonConvert.DeserializeObject<List<string>>(json) : defaultValue;
        }
    }
}
