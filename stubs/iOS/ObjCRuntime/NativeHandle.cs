// Stand-in for the Objective-C runtime bridge's handles, classes, selectors and blocks: a handle is a
// plain number that names a managed object; no native object or library is reached.
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using Foundation;

namespace ObjCRuntime;

public readonly struct NativeHandle : IEquatable<NativeHandle>
{
    public static readonly NativeHandle Zero = default;
    public NativeHandle(IntPtr handle) => Handle = handle;
    public IntPtr Handle { get; }
    public static implicit operator IntPtr(NativeHandle value) => value.Handle;
    public static implicit operator NativeHandle(IntPtr value) => new(value);
    public static unsafe implicit operator void*(NativeHandle value) => (void*)value.Handle;
    public static unsafe implicit operator NativeHandle(void* value) => new((IntPtr)value);
    public static bool operator ==(NativeHandle a, NativeHandle b) => a.Handle == b.Handle;
    public static bool operator !=(NativeHandle a, NativeHandle b) => a.Handle != b.Handle;
    public bool Equals(NativeHandle other) => Handle == other.Handle;
    public override bool Equals(object obj) => obj is NativeHandle h && Equals(h);
    public override int GetHashCode() => Handle.GetHashCode();
}

public interface INativeObject
{
    NativeHandle Handle { get; }
}

/// <summary>The registrar that a binding generates: hands its wrapper types to the runtime.</summary>
public interface IManagedRegistrar
{
    void RegisterWrapperTypes(Dictionary<RuntimeTypeHandle, RuntimeTypeHandle> type);
}

public static partial class Runtime
{
    static readonly ConcurrentDictionary<IntPtr, WeakReference<NSObject>> objects = new();
    static long lastHandle;

    /// <summary>Gives the object a handle of its own, under which GetNSObject finds it again.</summary>
    internal static NativeHandle Register(NSObject obj)
    {
        var handle = (IntPtr)Interlocked.Increment(ref lastHandle);
        objects[handle] = new WeakReference<NSObject>(obj);
        return handle;
    }

    public static NSObject GetNSObject(NativeHandle handle) =>
        objects.TryGetValue(handle, out var weak) && weak.TryGetTarget(out var obj) ? obj : null;

    /// <summary>Unconstrained: generated trampolines also ask for a native enum value this way.</summary>
    public static T GetNSObject<T>(NativeHandle handle) => GetNSObject(handle) is T value ? value : default;
}

/// <summary>An Objective-C class, named by its registered name.</summary>
public partial class Class
{
    static readonly ConcurrentDictionary<string, IntPtr> handles = new();
    public static NativeHandle GetHandle(string name) => handles.GetOrAdd(name, _ => (IntPtr)(handles.Count + 1));
}

/// <summary>A selector: the name of a message.</summary>
public partial class Selector
{
    static readonly ConcurrentDictionary<string, IntPtr> handles = new();
    public Selector(string name) { Name = name; Handle = GetHandle(name); }
    public string Name { get; }
    public NativeHandle Handle { get; }
    public static NativeHandle GetHandle(string name) => handles.GetOrAdd(name, _ => (IntPtr)(handles.Count + 1));
}

/// <summary>Symbol lookup in native libraries: the host links none, so no symbol is found.</summary>
public static partial class Dlfcn
{
    public static IntPtr dlopen(string path, int mode) => IntPtr.Zero;
    public static NSString GetStringConstant(IntPtr handle, string symbol) => null;
}

/// <summary>A block handed to native code; its target is the managed delegate it carries.</summary>
public struct BlockLiteral
{
    IntPtr target;

    public BlockLiteral(Delegate del) => target = GCHandle.ToIntPtr(GCHandle.Alloc(del));

    public object Target => target == IntPtr.Zero ? null : GCHandle.FromIntPtr(target).Target;

    public static unsafe T GetTarget<T>(IntPtr block) where T : class => ((BlockLiteral*)block)->Target as T;

    public void CleanupBlock()
    {
        if (target != IntPtr.Zero)
            GCHandle.FromIntPtr(target).Free();
        target = IntPtr.Zero;
    }
}

public enum MarshalObjectiveCExceptionMode { Default, UnwindManagedCode, ThrowManagedException, Abort, Disable }

/// <summary>
/// The base of a binding's wrappers of native blocks handed to managed code: the block and its invoke
/// function. The host's blocks carry a managed delegate and no native function, so invoke stays zero.
/// </summary>
public abstract class TrampolineBlockBase
{
    readonly IntPtr blockPtr;
    protected readonly IntPtr invoke;

    protected unsafe TrampolineBlockBase(BlockLiteral* block) => blockPtr = (IntPtr)block;

    protected IntPtr BlockPointer => blockPtr;
}
