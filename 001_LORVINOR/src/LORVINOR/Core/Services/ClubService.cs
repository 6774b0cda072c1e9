/*
 * Searches clubs by text and optional position, and loads one club's details, through the shared
 * API client. It also carries a check-in-in-progress flag that its callers set and read.
 */
using LORVINOR.Core.Interfaces.Services;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core.Services
{
    /// <summary>
    /// The clubs at the member backend, over the app's <see cref="ApiClient"/>.
    /// </summary>
    public class ClubService : IClubService
    {
        readonly ApiClient _api;

        public ClubService(ApiClient api)
        {
            _api = api;
        }

        public bool IsCheckInProgress { get; set; }

        public Task<PFXResponse<ClubSearchResult>> FindClubs(string query, double? latitude, double? longitude, int offset = 0)
        {
            var parameters = new List<string> { $"query={Uri.EscapeDataString(query ?? string.Empty)}", $"offset={offset}" };
            if (latitude is double lat && longitude is double lon)
                parameters.Add(FormattableString.Invariant($"latitude={lat}&longitude={lon}"));
            return _api.GetAsync<ClubSearchResult>($"clubs?{string.Join("&", parameters)}");
        }

        public async Task<BffExtendedClub> GetExtendedClubById(string pfxClubId) =>
            (await _api.GetAsync<BffExtendedClub>($"clubs/{Uri.EscapeDataString(pfxClubId)}")).Response;
    }
}
