// Stand-in for Firebase Crashlytics: the user id and custom keys that go with a crash report are kept
// in memory and logged.
using Foundation;
using Serilog;

namespace Firebase.Crashlytics;

public class Crashlytics
{
    public static Crashlytics SharedInstance { get; } = new();

    readonly Dictionary<string, string> _customKeys = [];

    public string UserId { get; private set; }

    public IReadOnlyDictionary<string, string> CustomKeys
    {
        get { lock (_customKeys) return new Dictionary<string, string>(_customKeys); }
    }

    public void SetUserId(string userId)
    {
        UserId = userId;
        Log.Information("Crashlytics: user id {UserId}", userId);
    }

    public void SetCustomKeysAndValues(NSDictionary keysAndValues)
    {
        var values = Recorded.ToStrings(keysAndValues);
        lock (_customKeys)
        {
            foreach (var (key, value) in values)
                _customKeys[key] = value;
        }
        Log.Warning("Crashlytics: custom keys {@Keys}", values);
    }
}
