// Stand-in for Firebase Remote Config. Its server can't be had: the values published for the app are the
// JSON object (key to text) of the FIREBASE_REMOTE_CONFIG variable, none when unset. A fetch brings the
// published values unless the last fetch is younger than the expiration it is given; activating makes the
// fetched values the app's, which then come from the Remote source; as the app sets no defaults, the
// others are empty (Static).
using System.Text.Json;

namespace Firebase.RemoteConfig;

public class RemoteConfig
{
    public static RemoteConfig SharedInstance { get; } = new();

    readonly object _lock = new();
    Dictionary<string, string> _fetched;
    Dictionary<string, string> _active = [];
    DateTime _lastFetch = DateTime.MinValue;

    public RemoteConfigSettings ConfigSettings { get; set; } = new();

    public Task FetchAsync(TimeSpan expirationDuration)
    {
        lock (_lock)
        {
            if (DateTime.UtcNow - _lastFetch >= expirationDuration)
            {
                _fetched = Published();
                _lastFetch = DateTime.UtcNow;
            }
        }
        return Task.CompletedTask;
    }

    /// <summary>True when the fetched values were new and are now active.</summary>
    public Task<bool> ActivateAsync()
    {
        lock (_lock)
        {
            if (_fetched is null)
                return Task.FromResult(false);
            var changed = !_fetched.OrderBy(p => p.Key).SequenceEqual(_active.OrderBy(p => p.Key));
            _active = _fetched;
            _fetched = null;
            return Task.FromResult(changed);
        }
    }

    public RemoteConfigValue GetConfigValue(string key)
    {
        lock (_lock)
        {
            return _active.TryGetValue(key, out var remote)
                ? new(remote, RemoteConfigSource.Remote)
                : new(string.Empty, RemoteConfigSource.Static);
        }
    }

    static Dictionary<string, string> Published() =>
        Environment.GetEnvironmentVariable("FIREBASE_REMOTE_CONFIG") is { Length: > 0 } json
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(json)
            : [];
}

public class RemoteConfigSettings
{
}

public class RemoteConfigValue(string stringValue, RemoteConfigSource source)
{
    public string StringValue { get; } = stringValue;
    public RemoteConfigSource Source { get; } = source;
}

public enum RemoteConfigSource
{
    Remote,
    Default,
    Static
}
