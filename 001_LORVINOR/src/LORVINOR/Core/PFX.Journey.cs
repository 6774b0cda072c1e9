/*
 * Adds activity journey calls to PFX. CallRestServicesAsync runs a generic request, choosing GET
 * or POST by whether it has a body, logs the outcome and hands the response to an optional
 * callback; the other methods each wrap one endpoint. Several calls wait synchronously for their
 * request, and SaveActivityAsync raises ActivityDataChanged after a successful save.
 */
using LORVINOR.Models;
using Serilog;
using LORVINOR.Forms.DX.ActivityHistory;
using PF.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        public async Task<PFXServicesResponse<T>> CallRestServicesAsync<T>(PFXRequest<T> request, Action<PFXServicesResponse<T>> callback = null, string eventType = null)
        {
            // A null Body means GET; any body, even an empty object, means POST.
            var response = new PFXServicesResponse<T>(request.Body is null
                ? await _api.GetAsync<T>(request.Path)
                : await _api.PostAsync<T>(request.Path, request.Body));
            // eventType only labels the log line and defaults to REST.
            Log.Information("{EventType} {Path}: {Status}", eventType ?? "REST", request.Path, response.Status);
            // The callback runs after logging and before the method returns its response.
            callback?.Invoke(response);
            return response;
        }

        public async Task<PFXServicesResponse<ActivitySummary>> GetActivitySummary() =>
            new(await _api.GetAsync<ActivitySummary>("journey/activity-summary"));

        public async Task<PFXServicesResponse<ActivitySummary>> GetActivitySummary(DateTime since) =>
            new(await _api.GetAsync<ActivitySummary>($"journey/activity-summary?since={since:yyyy-MM-dd}"));

        public async Task<PFXServicesResponse<List<BffBaseHistory>>> GetHistoryAsync(string accountSecret, int monthCount) =>
            new(await _api.GetAsync<List<BffBaseHistory>>($"journey/history?months={monthCount}"));

        /// <summary>
        /// GetAwaiter().GetResult() blocks the caller until the request completes and rethrows any
        /// exception without wrapping it.
        /// </summary>
        public PFXServicesResponse<BffHistorySummary> GetMonthJourneyReport(string accountSecret, int month, int year) =>
            new(_api.GetAsync<BffHistorySummary>($"journey/history/{year}/{month}").GetAwaiter().GetResult());

        public PFXServicesResponse<BffJourneysCellItem> GetBffActivityHistory(string accountSecret, string id) =>
            new(_api.GetAsync<BffJourneysCellItem>($"journey/activities/{id}").GetAwaiter().GetResult());

        /// <summary>
        /// A failed or empty answer gives an empty list rather than null.
        /// </summary>
        public List<BffUserCategory> GetUserCategories() =>
            _api.GetAsync<List<BffUserCategory>>("journey/categories").GetAwaiter().GetResult().Response ?? new();

        public PFXServicesResponse<List<Sport>> GetSports() =>
            new(_api.GetAsync<List<Sport>>("journey/sports").GetAwaiter().GetResult());

        public event EventHandler ActivityDataChanged;

        public async Task<PFXServicesResponse<BffJourneysCellItem>> SaveActivityAsync(TrackedActivity activity)
        {
            var response = new PFXServicesResponse<BffJourneysCellItem>(await _api.PostAsync<BffJourneysCellItem>("journey/activities", new
            {
                name = activity.Description, categoryId = activity.CategoryId, date = activity.CompletedAt,
                minutes = activity.Minutes, calories = activity.Calories, notes = activity.Notes
            }));
            // Listeners hear only of saves that succeeded.
            if (response.Ok)
                ActivityDataChanged?.Invoke(this, EventArgs.Empty);
            return response;
        }
    }
}
