/*
 * Gives the app one shared logger whose LogWarning passes the message to Serilog's static warning
 * log.
 */
namespace LORVINOR.Core
{
    /// <summary>
    /// The app's log.
    /// </summary>
    public static class MPLog
    {
        public static MPLogger Logger { get; } = new();
    }

    public class MPLogger
    {
        public void LogWarning(string message) => Serilog.Log.Warning(message);
    }
}
