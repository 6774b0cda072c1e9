using Newtonsoft.Json;

namespace LORVINOR.Utilities.Helpers
{
    /// <summary>
    /// The member's values in the device's preferences, as JSON, apart from the app's own settings so
    /// that a logout clears them alone.
    /// </summary>
    public static class PreferenceHelper
    {
        const string MemberValues = "kvp";

        public static void SetPreferenceValue(string key, object value) =>
            Preferences.Set(key, JsonConvert.SerializeObject(value), MemberValues);

        public static T GetPreferenceValue<T>(string key) =>
            Preferences.Get(key, null, MemberValues) is { } json ? JsonConvert.DeserializeObject<T>(json) : default;

        public static void RemovePreference(string key) => Preferences.Remove(key, MemberValues);

        public static void ClearOnLogout() => Preferences.Clear(MemberValues);
    }
}
