// Stand-in for Foundation's bundle, numbers, values, exceptions, file manager, run loop, attributed
// strings and item providers: values are stored and handed back; the app's bundle is
// the folder the app runs from.
using CoreGraphics;

namespace Foundation;

public partial class NSObject
{
    /// <summary>Runs the action on the host's main thread and waits for it.</summary>
    public void InvokeOnMainThread(Action action)
    {
        if (Microsoft.Maui.ApplicationModel.MainThread.IsMainThread)
            action();
        else
            Microsoft.Maui.ApplicationModel.MainThread.InvokeOnMainThreadAsync(action).GetAwaiter().GetResult();
    }

    public void BeginInvokeOnMainThread(Action action) => Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(action);
}

public partial class NSBundle : NSObject
{
    public static NSBundle MainBundle { get; } = new();
    public string BundlePath => AppContext.BaseDirectory.TrimEnd('/');
    public NSUrl BundleUrl => NSUrl.FromFilename(BundlePath);
    public string BundleIdentifier => AppDomain.CurrentDomain.FriendlyName;

    /// <summary>The app's Info.plist: its identifier, name and version.</summary>
    public NSDictionary InfoDictionary
    {
        // Only CFBundleIdentifier and CFBundleShortVersionString are filled in this stub; a real
        // bundle's dictionary holds every Info.plist key, so other lookups give null here.
        get
        {
            var info = new NSMutableDictionary();
            info[new NSString("CFBundleIdentifier")] = new NSString(BundleIdentifier);
            info[new NSString("CFBundleShortVersionString")] = new NSString(System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version?.ToString(3) ?? "1.0.0");
            return info;
        }
    }
}

public partial class NSNumber : NSObject
{
    readonly double _value;
    public NSNumber(int value) => (_value, ObjCType) = (value, "i");
    public NSNumber(double value) => _value = value;
    public NSNumber(bool value) => (_value, ObjCType) = (value ? 1 : 0, "c");
    /// <summary>The Objective-C type of its value: "c" for a BOOL (as JSON's true and false give), "i" an int, "d" a double.</summary>
    public string ObjCType { get; } = "d";
    public static NSNumber FromBoolean(bool value) => new(value);
    public int Int32Value => (int)_value;
    public double DoubleValue => _value;
    public bool BoolValue => _value != 0;
    public override string ToString() => _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
    public override bool Equals(object obj) => obj is NSNumber n && n._value == _value;
    public override int GetHashCode() => _value.GetHashCode();
}

public partial class NSValue : NSObject
{
    public CGRect CGRectValue { get; private init; }
    public static NSValue FromCGRect(CGRect rect) => new() { CGRectValue = rect };
}

public partial class NSException : NSObject
{
    public NSException(string name, string reason) { Name = name; Reason = reason; }
    public string Name { get; }
    public string Reason { get; }
    public string[] CallStackSymbols { get; init; } = [];
}

public partial class NSFileManager : NSObject
{
    public static NSFileManager DefaultManager { get; } = new();
    public NSUrl GetTemporaryDirectory() => NSUrl.FromFilename(Path.GetTempPath());
}

public partial class NSRunLoop : NSObject
{
    public static NSRunLoop Main { get; } = new();
    public static NSString NSDefaultRunLoopMode { get; } = new("kCFRunLoopDefaultMode");
}

public partial class NSAttributedString : NSObject
{
    public NSAttributedString(string str) => Value = str;
    public string Value { get; }
}

public partial class NSItemProvider : NSObject
{
    readonly NSObject _item;
    public NSItemProvider(NSObject item) => _item = item;
    /// <summary>
    /// The handler runs at once on the calling thread in this stub; Foundation loads the object
    /// asynchronously and calls back on another thread.
    /// </summary>
    public void LoadObject<T>(Action<T, NSError> completionHandler) where T : NSObject
    {
        if (_item is T value)
            completionHandler(value, null);
        else
            completionHandler(null, new NSError("NSItemProviderErrorDomain", -1000, "The item cannot be loaded as " + typeof(T).Name));
    }
}

public partial class NSUrl
{
    public NSUrl(string path, bool isDir) : this(new Uri(System.IO.Path.GetFullPath(path) + (isDir && !path.EndsWith('/') ? "/" : "")).AbsoluteUri) { }
    public static NSUrl FromFilename(string path) => new(path, false);
    /// <summary>
    /// Only absolute URLs give an object here; Foundation also accepts relative strings.
    /// </summary>
    public static NSUrl FromString(string url) => Uri.TryCreate(url, UriKind.Absolute, out _) ? new NSUrl(url) : null;
    public string Path => Uri.TryCreate(AbsoluteString, UriKind.Absolute, out var u) ? Uri.UnescapeDataString(u.AbsolutePath) : null;
    public string Host => Uri.TryCreate(AbsoluteString, UriKind.Absolute, out var u) ? u.Host : null;
    public string Scheme => Uri.TryCreate(AbsoluteString, UriKind.Absolute, out var u) ? u.Scheme : null;
}
