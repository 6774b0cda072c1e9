// Stand-in for the Objective-C runtime bridge.
namespace ObjCRuntime;

public enum MarshalManagedExceptionMode { Default, UnwindNativeCode, ThrowObjectiveCException, Abort, Disable }

public partial class MarshalManagedExceptionEventArgs : EventArgs
{
    public Exception Exception { get; set; }
    public MarshalManagedExceptionMode ExceptionMode { get; set; }
}

public delegate void MarshalManagedExceptionHandler(object sender, MarshalManagedExceptionEventArgs args);

public static partial class Runtime
{
    public static event MarshalManagedExceptionHandler MarshalManagedException;

    /// <summary>The host hands a managed exception that crossed a native callback to the handlers.</summary>
    internal static MarshalManagedExceptionMode OnMarshalManagedException(Exception exception)
    {
        var args = new MarshalManagedExceptionEventArgs { Exception = exception, ExceptionMode = MarshalManagedExceptionMode.Default };
        MarshalManagedException?.Invoke(null, args);
        return args.ExceptionMode;
    }
}
