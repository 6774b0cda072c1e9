/*
 * Adds club calls to PFX. Reads and changes of the home club go through KeepHomeClub, which stores
 * the answered club's id in preferences; favorite-club and pre-registration calls are single
 * requests that return the raw response. ClubsService is resolved from the app's services every
 * time it is read.
 */
using LORVINOR.Core.Interfaces.Services;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        public IClubService ClubsService => IPFApp.Current.Services.GetRequiredService<IClubService>();

        public Task<PFXServicesResponse<BffExtendedClub>> GetHomeClub() =>
            KeepHomeClub(_api.GetAsync<BffExtendedClub>("members/me/home-club"));

        /// <summary>
        /// Uses SendAsync with PUT and a body of clubId. The request starts before KeepHomeClub
        /// awaits it.
        /// </summary>
        public Task<PFXServicesResponse<BffExtendedClub>> SetHomeClub(string pfxClubId) =>
            KeepHomeClub(_api.SendAsync<BffExtendedClub>(HttpMethod.Put, "members/me/home-club", new { clubId = pfxClubId }));

        public async Task<PFXServicesResponse<PageFavoriteClubWithOccupancy>> FetchFavoriteClubsWithOccupancy(int limit, int page = 1) =>
            new(await _api.GetAsync<PageFavoriteClubWithOccupancy>($"members/me/favorite-clubs?page={page}&limit={limit}"));

        public async Task<PFXResponse> AddFavoriteClub(string pfxClubId) =>
            await _api.PostAsync<object>("members/me/favorite-clubs", new { clubId = pfxClubId });

        public async Task<PFXResponse> RemoveFavoriteClub(string pfxClubId) =>
            await _api.DeleteAsync<object>($"members/me/favorite-clubs/{Uri.EscapeDataString(pfxClubId)}");

        public async Task<PFXResponse> PreRegister(string pfxClubId, string firstName, string lastName, string email) =>
            await _api.PostAsync<object>($"clubs/{Uri.EscapeDataString(pfxClubId)}/pre-registrations", new { firstName, lastName, email });

        /// <summary>
        /// The home club the backend answers is the member's club from then on.
        /// </summary>
        static async Task<PFXServicesResponse<BffExtendedClub>> KeepHomeClub(Task<PFXResponse<BffExtendedClub>> call)
        {
            var response = new PFXServicesResponse<BffExtendedClub>(await call);
            // Only a response with a value updates ME_PFX_CLUB_ID; a failed call keeps the
            // previously stored club.
            if (response.HasValue)
                Preferences.Set(PreferenceKeys.ME_PFX_CLUB_ID, response.ResponseContent.Id);
            return response;
        }
    }
}
