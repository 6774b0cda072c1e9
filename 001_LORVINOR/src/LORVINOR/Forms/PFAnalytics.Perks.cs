/*
 * Writes a viewed screen to the Serilog log as an information entry.
 */
using Serilog;

namespace LORVINOR.Forms
{
    public static partial class PFAnalytics
    {
        public static void ViewingScreen(string screenName) => Log.Information("Analytics screen {Screen}", screenName);
    }
}
