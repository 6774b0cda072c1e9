/*
 * Forwards trace messages to Serilog's static Log at Debug, Information or Error level; the
 * exception overload logs the exception with its own Message as the text.
 */
using Serilog;

namespace LORVINOR.Utilities
{
    /// <summary>
    /// The app's trace log.
    /// </summary>
    public static class Trace
    {
        public static void Debug(string message) => Log.Debug(message);

        public static void Information(string message) => Log.Information(message);

        public static void Error(string message) => Log.Error(message);

        public static void Error(Exception exception) => Log.Error(exception, exception.Message);
    }
}
