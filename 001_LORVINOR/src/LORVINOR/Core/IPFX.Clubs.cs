using LORVINOR.Core.Interfaces.Services;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        IClubService ClubsService { get; }

        /// <summary>
        /// The member's home club with all its details.
        /// </summary>
        Task<PFXServicesResponse<BffExtendedClub>> GetHomeClub();

        /// <summary>
        /// Makes the club the member's home club.
        /// </summary>
        Task<PFXServicesResponse<BffExtendedClub>> SetHomeClub(string pfxClubId);

        /// <summary>
        /// A page of the member's favourite clubs, pages numbered from 1.
        /// </summary>
        Task<PFXServicesResponse<PageFavoriteClubWithOccupancy>> FetchFavoriteClubsWithOccupancy(int limit, int page = 1);

        Task<PFXResponse> AddFavoriteClub(string pfxClubId);

        Task<PFXResponse> RemoveFavoriteClub(string pfxClubId);

        /// <summary>
        /// Pre-registers the visitor at a club that is not open yet.
        /// </summary>
        Task<PFXResponse> PreRegister(string pfxClubId, string firstName, string lastName, string email);
    }
}
