using System.Net;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// Creates the member's app-only membership from the store's receipt of their purchase.
        /// </summary>
        Task<ServiceResult> CreateDigitalMemberBySubscription(string receipt);

        /// <summary>
        /// Records an event of the member backend's own analytics.
        /// </summary>
        Task AnalyticsReportedPFXEvent(string eventName, Dictionary<string, object> properties);

        /// <summary>
        /// Marks a step of the app-only member's join.
        /// </summary>
        Task DigiMemberJoinJourneyMarkerEvent(string marker);

        /// <summary>
        /// Signs the member out.
        /// </summary>
        Task LogoutUser();
    }

    public partial class PFX
    {
        public async Task<ServiceResult> CreateDigitalMemberBySubscription(string receipt)
        {
            var response = await _api.PostAsync<object>("membership/digital", new { receipt });
            return new ServiceResult(response.ResponseCode == PFXResponseCodes.Success,
                response.ResponseCode switch
                {
                    PFXResponseCodes.Success => HttpStatusCode.OK,
                    PFXResponseCodes.NetworkError => HttpStatusCode.ServiceUnavailable,
                    _ => HttpStatusCode.BadRequest
                },
                response.ExtendedData is { } message ? [message] : []);
        }

        public Task AnalyticsReportedPFXEvent(string eventName, Dictionary<string, object> properties) =>
            LORVINOR.Forms.PFAnalytics.Instance.TrackEventAsync(eventName, properties.ToDictionary(p => p.Key, p => p.Value?.ToString()));

        public Task DigiMemberJoinJourneyMarkerEvent(string marker) =>
            LORVINOR.Forms.PFAnalytics.Instance.TrackEventAsync(marker, new Dictionary<string, string>());

        public Task LogoutUser() => BradeNor.DependencyContainer.Resolve<IUserManager>().LogOut();
    }

    /// <summary>
    /// How a call to the backend ended: its status, and the errors it gave.
    /// </summary>
    public record ServiceResult(bool IsSuccess, HttpStatusCode HttpStatusCode, List<string> Errors)
    {
        public string FirstError() => Errors.FirstOrDefault();
    }
}

namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// The names of the member backend's analytics events.
    /// </summary>
    public static class MobileServiceEventNames
    {
        public const string BeginFidelityDigitalMemberJoinProcess = nameof(BeginFidelityDigitalMemberJoinProcess);
    }

    public static class MobileServiceDigiMemberJoinJourneyMarkerEventNames
    {
        public const string FidelityDigitalMemberJoin = nameof(FidelityDigitalMemberJoin);
    }
}
