using Serilog;

namespace LORVINOR
{
    public static partial class AppLogger
    {
        public static void Debug(string message) => Log.Debug(message);

        public static void LogFatalError(Exception exception, LORVINOR.Models.Parameters parameters) => Log.Fatal(exception, "{@Parameters}", parameters);
    }
}
