// Stand-in for Foundation's conversions of managed values to objects and for building dictionaries
// from them: strings become NSString, numbers and booleans NSNumber, dates NSDate.
namespace Foundation;

public partial class NSObject
{
    public virtual string Description => ToString();
    public string AccessibilityLabel { get; set; }

    /// <summary>
    /// Every IConvertible number becomes an NSNumber holding a double here, where Xamarin's
    /// FromObject keeps an int, long or other primitive as an NSNumber of its own type.
    /// </summary>
    public static NSObject FromObject(object obj) => obj switch
    {
        null => null,
        NSObject o => o,
        string s => new NSString(s),
        bool b => new NSNumber(b),
        DateTime d => (NSDate)d,
        IConvertible c => new NSNumber(c.ToDouble(System.Globalization.CultureInfo.InvariantCulture)),
        _ => new NSString(obj.ToString()),
    };
}

public partial class NSDictionary
{
    public static NSDictionary FromObjectsAndKeys(object[] objects, object[] keys)
    {
        var dictionary = new NSMutableDictionary();
        for (var i = 0; i < Math.Min(objects.Length, keys.Length); i++)
            dictionary[FromObject(keys[i])] = FromObject(objects[i]);
        return dictionary;
    }

    public static NSDictionary FromObjectAndKey(NSObject obj, NSObject key) => FromObjectsAndKeys([obj], [key]);
}

public partial class NSMutableDictionary
{
    public void Add(NSObject key, NSObject value) => this[key] = value;
}

public partial class NSMutableDictionary<TKey, TValue> : NSMutableDictionary where TKey : NSObject where TValue : NSObject
{
    public TValue this[TKey key] { get => (TValue)base[key]; set => base[key] = value; }
}
