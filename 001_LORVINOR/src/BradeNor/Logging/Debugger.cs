using Serilog;

namespace BradeNor.Logging;

/// <summary>
/// The app's debug trace: each line goes to the app's log at debug level.
/// </summary>
public static class Debugger
{
    public static void WriteLine(string message) => Log.Debug(message);
}
