// Stand-in for MonkeyCache: a barrel of cached values, each kept as a JSON file (value and expiry) in
// a folder, by default "MonkeyCache" under the app's cache folder.
using System.Text.Json;

namespace MonkeyCache
{
    public class Barrel
    {
        static Barrel s_current;

        readonly string _folder;

        public Barrel(string folder)
        {
            _folder = folder;
            Directory.CreateDirectory(folder);
        }

        public static Barrel Current => s_current ??= new Barrel(Path.Combine(FileSystem.CacheDirectory, "MonkeyCache"));

        public void Add<T>(string key, T data, TimeSpan expireIn)
        {
            var entry = new Entry(JsonSerializer.Serialize(data), DateTime.UtcNow + expireIn);
            File.WriteAllText(PathOf(key), JsonSerializer.Serialize(entry));
        }

        /// <summary>The stored value, expired or not (as MonkeyCache does); default when there is none.</summary>
        public T Get<T>(string key) => Read(key) is { } entry ? JsonSerializer.Deserialize<T>(entry.Data) : default;

        /// <summary>True when the key has no entry or its entry has expired.</summary>
        public bool IsExpired(string key) => Read(key) is not { } entry || entry.ExpiresUtc < DateTime.UtcNow;

        public void Empty(params string[] key)
        {
            foreach (var k in key)
                File.Delete(PathOf(k));
        }

        /// <summary>Removes every entry.</summary>
        public void EmptyAll()
        {
            foreach (var path in Directory.GetFiles(_folder, "*.json"))
                File.Delete(path);
        }

        /// <summary>Every stored entry, expired or not.</summary>
        public List<Banana> GetBananas() =>
            Directory.GetFiles(_folder, "*.json")
                .Select(path => Uri.UnescapeDataString(Path.GetFileNameWithoutExtension(path)))
                .Select(key => Read(key) is { } entry ? new Banana { Id = key, Contents = entry.Data, ExpirationDate = entry.ExpiresUtc } : null)
                .Where(banana => banana is not null)
                .ToList();

        Entry Read(string key)
        {
            var path = PathOf(key);
            return File.Exists(path) ? JsonSerializer.Deserialize<Entry>(File.ReadAllText(path)) : null;
        }

        string PathOf(string key) => Path.Combine(_folder, Uri.EscapeDataString(key) + ".json");

        record Entry(string Data, DateTime ExpiresUtc);
    }

    /// <summary>One stored entry: its key, its value as JSON and when it expires.</summary>
    public class Banana
    {
        public string Id { get; set; }

        public string Contents { get; set; }

        public DateTime ExpirationDate { get; set; }
    }
}

namespace MonkeyCache.RealmDB
{
    /// <summary>The barrel as the app's Realm-backed flavour names it: the same store.</summary>
    public static class Barrel
    {
        public static MonkeyCache.Barrel Current => MonkeyCache.Barrel.Current;
    }
}
