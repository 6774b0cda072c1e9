using Newtonsoft.Json;

namespace BradeNor;

public static partial class Settings
{
    /// <summary>
    /// The settings the app keeps on the device.
    /// </summary>
    public static StoredSettings Current { get; } = new();
}

/// <summary>
/// Settings kept in the device's preferences; a value read is a copy, written back by assigning it.
/// </summary>
public partial class StoredSettings
{
    const string LimitersKey = "task_limiters";

    /// <summary>
    /// When each limited task last ran, by its key.
    /// </summary>
    public Dictionary<string, double> Limiters
    {
        get => JsonConvert.DeserializeObject<Dictionary<string, double>>(Preferences.Get(LimitersKey, "{}"));
        set => Preferences.Set(LimitersKey, JsonConvert.SerializeObject(value));
    }
}
