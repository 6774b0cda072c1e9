using Serilog;

namespace LORVINOR.Core.Services
{
    /// <summary>
    /// Tells a marketing link's tracker that the member opened the link.
    /// </summary>
    public static class PFTrackingService
    {
        static readonly HttpClient httpClient = new();

        /// <summary>
        /// Requests the link, so that its tracker counts the open; a failure is only logged.
        /// </summary>
        public static async Task TrackUrlForTracking(string url)
        {
            try
            {
                using var response = await httpClient.GetAsync(url);
                Log.Debug("Tracked {Url}: {Status}", url, response.StatusCode);
            }
            catch (Exception ex)
            {
                Log.Warning(ex, "Tracking {Url} failed", url);
            }
        }
    }
}
