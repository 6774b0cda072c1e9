using System.Net.Http.Headers;
using LORVINOR.Core;

namespace BradeNor.Services
{
    public partial class OverdueBalanceManager
    {
        /// <summary>
        /// Crash reports carry the call's method, how it was answered and the id the headers name.
        /// </summary>
        private void TrackPFXServiceCallToCrashlytics(string methodName, PFXResponse response, string idHeader, HttpResponseHeaders headers, IDictionary<string, string> extra)
        {
            var keys = new Dictionary<string, string>(extra ?? new Dictionary<string, string>())
            {
                ["pfx_method"] = methodName,
                ["pfx_response"] = response?.ResponseCode.ToString(),
            };
            if (headers is not null && headers.TryGetValues(idHeader, out var ids))
                keys[idHeader] = string.Join(",", ids);
            crashlyticsService.SetCustomKeys(keys);
        }
    }
}
