using Serilog;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Records the screens the member sees for the app's analytics.
    /// </summary>
    public static class AppCenterHandler
    {
        public static void TrackScreen(string screenName) => Log.Information("Analytics screen {Screen}", screenName);
    }
}
