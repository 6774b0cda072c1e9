// Stand-in for the iOS SDK's CoreFoundation: the base of objects that own a native handle, and native
// strings, which here are handles of managed strings.
using Foundation;
using ObjCRuntime;

namespace CoreFoundation;

/// <summary>An object that owns a native handle.</summary>
public abstract class NativeObject : INativeObject, IDisposable
{
    public NativeHandle Handle { get; protected set; }

    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    protected virtual void Dispose(bool disposing) { }
}

public static class CFString
{
    static readonly System.Collections.Concurrent.ConcurrentDictionary<IntPtr, NSString> created = new();

    /// <summary>A native string of the value, kept until the caller releases it (ReleaseNative); zero for null.</summary>
    public static NativeHandle CreateNative(string value)
    {
        if (value is null)
            return NativeHandle.Zero;
        var native = new NSString(value);
        created[native.Handle] = native;
        return native.Handle;
    }

    public static void ReleaseNative(NativeHandle handle) => created.TryRemove(handle, out _);
}
