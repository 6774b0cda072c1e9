/*
 * Logs backend service calls through Serilog in place of sending analytics. Both interface methods
 * share one Track method and differ only in the service label they pass.
 */
using Serilog;

namespace LORVINOR.Core.AnalyticsService
{
    /// <summary>
    /// Records the app's calls to the backend's services for analytics.
    /// </summary>
    public interface IAnalyticsService
    {
        void TrackPFXMemberServiceCall(string screenName, string location, string path, bool fromCache, PFXResponse response);

        void TrackPFXMobileServiceCall(string screenName, string location, string path, bool fromCache, PFXResponse response);
    }

    public class AnalyticsService : IAnalyticsService
    {
        /// <summary>
        /// Tagged with AnalyticsService as the source context.
        /// </summary>
        static readonly ILogger logger = Log.ForContext<AnalyticsService>();

        public void TrackPFXMemberServiceCall(string screenName, string location, string path, bool fromCache, PFXResponse response) =>
            Track("member", screenName, location, path, fromCache, response);

        public void TrackPFXMobileServiceCall(string screenName, string location, string path, bool fromCache, PFXResponse response) =>
            Track("mobile", screenName, location, path, fromCache, response);

        /// <summary>
        /// A null response logs a null code rather than throwing.
        /// </summary>
        static void Track(string service, string screenName, string location, string path, bool fromCache, PFXResponse response) =>
            logger.Information("Analytics {Service} service call {Path} from {Location} on {Screen} (cached: {Cached}): {Code}",
                service, path, location, screenName, fromCache, response?.ResponseCode);
    }
}
