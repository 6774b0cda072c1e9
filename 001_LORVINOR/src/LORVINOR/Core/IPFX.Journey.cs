using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// Sends the request; the answer goes to the callback (when there is one) and is returned.
        /// eventType names the call in the log.
        /// </summary>
        Task<PFXServicesResponse<T>> CallRestServicesAsync<T>(PFXRequest<T> request, Action<PFXServicesResponse<T>> callback = null, string eventType = null);

        /// <summary>
        /// The member's activity today and this month.
        /// </summary>
        Task<PFXServicesResponse<ActivitySummary>> GetActivitySummary();
    }
}
