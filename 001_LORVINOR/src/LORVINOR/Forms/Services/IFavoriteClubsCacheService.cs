using System.Threading.Tasks;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.Services
{
    /// <summary>
    /// The DialogShown flags keep each dialog from being shown more than once.
    /// </summary>
    public partial interface IFavoriteClubsCacheService
    {
        bool NewClubAddedDialogShown { get; set; }

        bool DefaultClubUpdatedDialogShown { get; set; }

        /// <summary>
        /// Optional values left null leave the cached fields untouched; the result reports success.
        /// </summary>
        Task<bool> AddOrUpdateFavoriteClub(string pfxClubId, string clubName = null, int?clubOccupancy = null, ClubStatus?clubStatus = null, bool isDefault = false);

        Task<bool> RemoveFavoriteClub(string pfxClubId);

        /// <summary>
        /// Keeps the member's home club, for when the backend cannot be reached.
        /// </summary>
        Task UpdateBffHomeClubCache(BffExtendedClub homeClub);

        Task<BffExtendedClub> GetBffCachedHomeClub();
    }
}
