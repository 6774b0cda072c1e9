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

        /// <summary>
        /// Raised when the member's activities changed (one was logged).
        /// </summary>
        event EventHandler ActivityDataChanged;

        /// <summary>
        /// The member's activity today, this month and since the given day.
        /// </summary>
        Task<PFXServicesResponse<ActivitySummary>> GetActivitySummary(DateTime since);

        /// <summary>
        /// The member's activities of the last monthCount months, by month.
        /// </summary>
        Task<PFXServicesResponse<List<LORVINOR.Forms.DX.ActivityHistory.BffBaseHistory>>> GetHistoryAsync(string accountSecret, int monthCount);

        /// <summary>
        /// A month's activity in all.
        /// </summary>
        PFXServicesResponse<PF.Models.DTO.PFX.MobileService.BffHistorySummary> GetMonthJourneyReport(string accountSecret, int month, int year);

        /// <summary>
        /// An activity that a connected service recorded, with its details.
        /// </summary>
        PFXServicesResponse<PF.Models.DTO.PFX.MobileService.BffJourneysCellItem> GetBffActivityHistory(string accountSecret, string id);

        /// <summary>
        /// The categories of the member's activities; none when they can't be read.
        /// </summary>
        List<PF.Models.DTO.PFX.MobileService.BffUserCategory> GetUserCategories();

        /// <summary>
        /// The sports an activity can be logged as.
        /// </summary>
        PFXServicesResponse<List<Sport>> GetSports();

        /// <summary>
        /// Logs the member's activity; the backend answers it as the history shows it.
        /// </summary>
        Task<PFXServicesResponse<PF.Models.DTO.PFX.MobileService.BffJourneysCellItem>> SaveActivityAsync(PF.Models.DTO.PFX.MobileService.TrackedActivity activity);
    }
}
