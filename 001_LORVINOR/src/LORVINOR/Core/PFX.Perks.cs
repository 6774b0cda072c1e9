/*
 * Adds perk calls to PFX that return ApiClient's responses unwrapped, as tasks not awaited here;
 * GetPerk escapes the id into the path.
 */
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        public Task<PFXResponse<List<BffPerk>>> GetPerks() => _api.GetAsync<List<BffPerk>>("perks");

        public Task<PFXResponse<List<BffPerkCategory>>> GetPerkCategories() => _api.GetAsync<List<BffPerkCategory>>("perks/categories");

        public Task<PFXResponse<BffPerk>> GetPerk(string perkId) => _api.GetAsync<BffPerk>($"perks/{Uri.EscapeDataString(perkId)}");
    }
}
