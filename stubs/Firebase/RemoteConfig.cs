// Stand-in for Firebase Remote Config: there is no remote server, so a fetch brings nothing new, and
// as the app registers no defaults, every value is the empty static one (source Static).
namespace Firebase.RemoteConfig;

public class RemoteConfig
{
    public static RemoteConfig SharedInstance { get; } = new();

    public RemoteConfigSettings ConfigSettings { get; set; } = new();

    public Task FetchAsync(TimeSpan expirationDuration) => Task.CompletedTask;

    /// <summary>False: no fetched values were waiting to be activated.</summary>
    public Task<bool> ActivateAsync() => Task.FromResult(false);

    public RemoteConfigValue GetConfigValue(string key) => new(string.Empty, RemoteConfigSource.Static);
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
