using System.Runtime.CompilerServices;
using Serilog;

namespace BradeNor.Logging;

/// <summary>
/// The app's debug trace: each line goes to the app's log at debug level.
/// </summary>
public static class Debugger
{
    public static void WriteLine(string message) => Log.Debug(message);

    /// <summary>
    /// Traces the work of the caller until the answer is disposed.
    /// </summary>
    public static IDisposable StartActivity([CallerMemberName] string name = null) =>
        new System.Diagnostics.Activity(name).Start();

    /// <summary>
    /// Logs a fault that was caught so that the work around it goes on.
    /// </summary>
    public static void RecordException(Exception exception) => Log.Error(exception, "Caught: {Message}", exception.Message);
}
