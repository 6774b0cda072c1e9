// Part of the iOS host stand-in: the app's sandbox folder, and the JSON files that stand in for
// NSUserDefaults (shared with MAUI's Preferences, as on iOS) and the keychain (SecureStorage).
using System.Globalization;
using System.Text.Json;
using Microsoft.Maui.Storage;

namespace iOS.Host;

public sealed class HostStore
{
    readonly string _path;
    readonly Dictionary<string, string> _values;
    readonly object _lock = new();

    HostStore(string file)
    {
        _path = Path.Combine(DataDirectory, file);
        _values = File.Exists(_path)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_path)) ?? new()
            : new();
    }

    /// <summary>The app's sandbox: IOS_HOST_DATA, else a folder named after the app in the user's local data.</summary>
    public static string DataDirectory { get; } = Directory.CreateDirectory(
        Environment.GetEnvironmentVariable("IOS_HOST_DATA") is { Length: > 0 } dir
            ? dir
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppDomain.CurrentDomain.FriendlyName)).FullName;

    public static HostStore Defaults { get; } = new("NSUserDefaults.json");

    public static HostStore Keychain { get; } = new("Keychain.json");

    /// <summary>The user's answers to the system's permission prompts, which last as on a device.</summary>
    public static HostStore Permissions { get; } = new("Permissions.json");

    public string Get(string key)
    {
        lock (_lock)
            return _values.TryGetValue(key, out var value) ? value : null;
    }

    public bool ContainsKey(string key)
    {
        lock (_lock)
            return _values.ContainsKey(key);
    }

    public void Set(string key, string value)
    {
        lock (_lock)
        {
            _values[key] = value;
            // Every change rewrites the whole file before returning, where NSUserDefaults saves in
            // the background.
            Save();
        }
    }

    public bool Remove(string key)
    {
        lock (_lock)
        {
            var removed = _values.Remove(key);
            Save();
            return removed;
        }
    }

    public void RemoveWhere(Func<string, bool> match)
    {
        lock (_lock)
        {
            foreach (var key in _values.Keys.Where(match).ToList())
                _values.Remove(key);
            Save();
        }
    }

    void Save() => File.WriteAllText(_path, JsonSerializer.Serialize(_values));
}

/// <summary>MAUI's Preferences over the defaults file; a shared name prefixes the key.</summary>
sealed class HostPreferences : IPreferences
{
    static string Key(string key, string sharedName) => string.IsNullOrEmpty(sharedName) ? key : $"{sharedName}:{key}";

    public bool ContainsKey(string key, string sharedName = null) => HostStore.Defaults.ContainsKey(Key(key, sharedName));

    public void Remove(string key, string sharedName = null) => HostStore.Defaults.Remove(Key(key, sharedName));

    public void Clear(string sharedName = null) =>
        HostStore.Defaults.RemoveWhere(k => string.IsNullOrEmpty(sharedName) ? !k.Contains(':') : k.StartsWith(sharedName + ":"));

    public void Set<T>(string key, T value, string sharedName = null)
    {
        if (value is null)
            Remove(key, sharedName);
        else
            HostStore.Defaults.Set(Key(key, sharedName), value is DateTime dt
                ? dt.ToBinary().ToString(CultureInfo.InvariantCulture)
                : value is DateTimeOffset dto ? dto.ToString("O", CultureInfo.InvariantCulture)
                : Convert.ToString(value, CultureInfo.InvariantCulture));
    }

    public T Get<T>(string key, T defaultValue, string sharedName = null)
    {
        var text = HostStore.Defaults.Get(Key(key, sharedName));
        if (text is null)
            return defaultValue;
        var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
        object value = type == typeof(DateTime) ? DateTime.FromBinary(long.Parse(text, CultureInfo.InvariantCulture))
            : type == typeof(DateTimeOffset) ? DateTimeOffset.Parse(text, CultureInfo.InvariantCulture)
            : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        return (T)value;
    }
}

/// <summary>MAUI's SecureStorage over the keychain file.</summary>
sealed class HostSecureStorage : ISecureStorage
{
    public Task<string> GetAsync(string key) => Task.FromResult(HostStore.Keychain.Get(key));

    public Task SetAsync(string key, string value)
    {
        // A null value is stored here, where MAUI's SecureStorage throws ArgumentNullException for
        // a null value or for a null or blank key.
        HostStore.Keychain.Set(key, value);
        return Task.CompletedTask;
    }

    public bool Remove(string key) => HostStore.Keychain.Remove(key);

    public void RemoveAll() => HostStore.Keychain.RemoveWhere(_ => true);
}
