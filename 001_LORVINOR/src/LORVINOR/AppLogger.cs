using LORVINOR.Core.Crashlytics.Firebase;
using LORVINOR.Models.AppLogging;
using Serilog;

namespace LORVINOR
{
    public static partial class AppLogger
    {
        /// <summary>
        /// The logger's properties, which go with the crash reports.
        /// </summary>
        public static AppLogContext Instance { get; } = new();

        public static void Debug(string message) => Log.Debug(message);

        /// <summary>
        /// Logs the error with its parameters, and reports it as fatal to crash reporting, the parameters among its keys.
        /// </summary>
        public static void LogFatalError(Exception exception, LORVINOR.Models.Parameters parameters)
        {
            Log.Fatal(exception, "{@Parameters}", parameters);
            Instance.SetProperties(parameters);
            IPlatformApplication.Current?.Services.GetService<FirebaseCrashlyticsProvider>()?.TrackError(exception, isFatal: true);
        }
    }
}
