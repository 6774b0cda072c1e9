// Stand-in for the iOS SDK's Foundation collections and data.
namespace Foundation;

public partial class NSArray : NSObject
{
    readonly List<NSObject> _items;
    public NSArray(IEnumerable<NSObject> items) => _items = items.ToList();
    public static NSArray FromStrings(params string[] items) => new(items.Select(s => (NSObject)new NSString(s)));
    public nuint Count => (nuint)_items.Count;
    public IReadOnlyList<NSObject> Items => _items;
}

public partial class NSDictionary : NSObject
{
    protected readonly Dictionary<NSObject, NSObject> Items = new();
    public NSDictionary() { }
    public NSObject this[NSObject key] => Items.TryGetValue(key, out var v) ? v : null;
    public NSObject this[string key] => this[(NSObject)new NSString(key)];
    public NSObject this[NSString key] => this[(NSObject)key];
    public bool ContainsKey(NSObject key) => Items.ContainsKey(key);
    public NSObject[] Keys => Items.Keys.ToArray();
    public nuint Count => (nuint)Items.Count;
}

public partial class NSMutableDictionary : NSDictionary
{
    public new NSObject this[NSObject key] { get => base[key]; set => Items[key] = value; }
}

public partial class NSData : NSObject
{
    readonly byte[] _bytes;
    public NSData(byte[] bytes) => _bytes = bytes ?? [];
    public static NSData FromArray(byte[] bytes) => new(bytes);
    public static NSData FromString(string s, NSStringEncoding encoding) => new(NSString.GetEncoding(encoding).GetBytes(s));
    public static NSData FromString(string s) => FromString(s, NSStringEncoding.UTF8);
    public byte[] ToArray() => (byte[])_bytes.Clone();
    public nuint Length => (nuint)_bytes.Length;
}

public partial class NSError : NSObject
{
    /// <summary>
    /// Without a description, LocalizedDescription is the bare domain in this stub; Foundation
    /// builds a generic sentence naming the domain and code instead.
    /// </summary>
    public NSError(string domain, nint code, string description = null) { Domain = domain; Code = code; LocalizedDescription = description ?? domain; }
    public string Domain { get; }
    public nint Code { get; }
    public string LocalizedDescription { get; }
    public override string ToString() => $"{Domain} ({Code}): {LocalizedDescription}";
}

public partial class NSUrl : NSObject
{
    public NSUrl(string url) => AbsoluteString = url;
    public string AbsoluteString { get; }
    public override string ToString() => AbsoluteString;
}

public partial class NSSet : NSObject
{
    readonly HashSet<NSObject> _items;
    public NSSet(params NSObject[] items) => _items = new(items);
    public static NSSet MakeNSObjectSet<T>(T[] items) where T : NSObject => new(items);
    public nuint Count => (nuint)_items.Count;
    public bool Contains(NSObject item) => _items.Contains(item);
}

public partial class NSUrlRequest : NSObject
{
    public NSUrlRequest(NSUrl url) => Url = url;
    public NSUrl Url { get; }
}
