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

        public async Task<BffExtendedClub> GetExtendedClubById(string pfxClubId) =>
            (await _api.GetAsync<BffExtendedClub>($"clubs/{Uri.EscapeDataString(pfxClubId)}")).Response;
    }
}
