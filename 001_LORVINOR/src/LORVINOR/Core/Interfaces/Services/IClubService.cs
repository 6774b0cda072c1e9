using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core.Interfaces.Services
{
    /// <summary>
    /// The clubs at the member backend.
    /// </summary>
    public interface IClubService
    {
        /// <summary>
        /// Whether a check-in at a club is under way.
        /// </summary>
        bool IsCheckInProgress { get; set; }

        /// <summary>
        /// The club with all its details; null when the backend does not answer it.
        /// </summary>
        Task<BffExtendedClub> GetExtendedClubById(string pfxClubId);

        /// <summary>
        /// Clubs near the position, or near the place the text names, nearest first; without either,
        /// clubs whose name or address holds the text.
        /// </summary>
        Task<PFXResponse<ClubSearchResult>> FindClubs(string query, double? latitude, double? longitude, int offset = 0);
    }
}
