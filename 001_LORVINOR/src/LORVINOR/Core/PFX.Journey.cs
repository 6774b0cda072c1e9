using LORVINOR.Models;
using Serilog;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        public async Task<PFXServicesResponse<T>> CallRestServicesAsync<T>(PFXRequest<T> request, Action<PFXServicesResponse<T>> callback = null, string eventType = null)
        {
            var response = new PFXServicesResponse<T>(request.Body is null
                ? await _api.GetAsync<T>(request.Path)
                : await _api.PostAsync<T>(request.Path, request.Body));
            Log.Information("{EventType} {Path}: {Status}", eventType ?? "REST", request.Path, response.Status);
            callback?.Invoke(response);
            return response;
        }

        public async Task<PFXServicesResponse<ActivitySummary>> GetActivitySummary() =>
            new(await _api.GetAsync<ActivitySummary>("journey/activity-summary"));
    }
}
