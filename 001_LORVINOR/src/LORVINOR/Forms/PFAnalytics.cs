using LORVINOR.Core;
using Serilog;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The app's analytics entry point.
    /// </summary>
    public static partial class PFAnalytics
    {
        public static PFAnalyticsServiceBase Instance { get; } = new();

        public static void UserData(string key, string value) => Log.Information("Analytics user data {Key}={Value}", key, value);

        /// <summary>
        /// Engages the feedback SDK with the event and its properties.
        /// </summary>
        public static void TrackEvent(AnalyticsEvent name, Dictionary<string, string> properties = null) => TrackEvent(name.ToString(), properties);

        public static void TrackEvent(string name, Dictionary<string, string> properties = null)
        {
            Plugin.Maui.Apptentive.Apptentive.Default.Engage(name, properties);
        }
    }
}
