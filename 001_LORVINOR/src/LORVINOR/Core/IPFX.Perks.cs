using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The partners' perks in their order; those the member can't redeem come inactive.
        /// </summary>
        Task<PFXResponse<List<BffPerk>>> GetPerks();

        /// <summary>
        /// The categories the perks are grouped in.
        /// </summary>
        Task<PFXResponse<List<BffPerkCategory>>> GetPerkCategories();

        /// <summary>
        /// The perk with its promo code and redemption link, where the member may redeem it.
        /// </summary>
        Task<PFXResponse<BffPerk>> GetPerk(string perkId);
    }
}
