using Serilog;
using Serilog.Core;
using Serilog.Events;

namespace LORVINOR.Forms
{
    public static class Logger
    {
        /// <summary>
        /// The lowest level the app's log writes; detail logging lowers it to Debug.
        /// </summary>
        public static LoggingLevelSwitch Level { get; } = new(LogEventLevel.Information);

        public static bool IsDetailLogActivated
        {
            set => Level.MinimumLevel = value ? LogEventLevel.Debug : LogEventLevel.Information;
        }

        public static void LogException(Exception exception) => Log.Error(exception, "Handled exception");
    }
}
