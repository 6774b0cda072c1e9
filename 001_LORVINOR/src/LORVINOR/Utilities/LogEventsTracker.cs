using Serilog;

namespace LORVINOR.Utilities
{
    /// <summary>
    /// Logs the app's calls to the backend that support looks into.
    /// </summary>
    public class LogEventsTracker
    {
        public static LogEventsTracker Instance { get; } = new();

        public void LogFetchCheckInHistoryResponse(bool received, string details) =>
            Log.Information("Check-in history fetched: {Received} {Details}", received, details);
    }
}
