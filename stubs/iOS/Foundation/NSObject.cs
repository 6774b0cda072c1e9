// Stand-in for the iOS SDK's Foundation: managed objects only, values are stored and handed back.
namespace Foundation;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
public sealed partial class RegisterAttribute : Attribute
{
    public RegisterAttribute() { }
    public RegisterAttribute(string name) => Name = name;
    public RegisterAttribute(string name, bool isWrapper) : this(name) => IsWrapper = isWrapper;
    public string Name { get; set; }
    public bool IsWrapper { get; set; }
}

[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Interface)]
public partial class ExportAttribute : Attribute
{
    public ExportAttribute() { }
    public ExportAttribute(string selector) => Selector = selector;
    public string Selector { get; set; }
}

public partial class NSObject : CoreFoundation.NativeObject
{
    readonly Dictionary<string, NSObject> _values = new();

    public NSObject() => Handle = ObjCRuntime.Runtime.Register(this);
    protected NSObject(NSObjectFlag t) : this() { }
    protected internal NSObject(ObjCRuntime.NativeHandle handle) => Handle = handle;

    /// <summary>Key-value coding: stores the value under the key.</summary>
    public virtual void SetValueForKey(NSObject value, NSString key) => _values[key.ToString()] = value;

    /// <summary>
    /// Any key is kept and an unset one gives null, where iOS raises an exception for a key the
    /// class doesn't define.
    /// </summary>
    public virtual NSObject ValueForKey(NSString key) => _values.TryGetValue(key.ToString(), out var v) ? v : null;
}

public partial class NSString : NSObject
{
    readonly string _value;
    public NSString(string value) => _value = value ?? string.Empty;
    public override string ToString() => _value;
    public static implicit operator string(NSString s) => s?._value;
    public static explicit operator NSString(string s) => s is null ? null : new NSString(s);
    public override bool Equals(object obj) => obj is NSString s && s._value == _value;
    public override int GetHashCode() => _value.GetHashCode();
}
