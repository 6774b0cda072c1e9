using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Perks.Utils;

public static class PerkFilterTypes
{
    extension(DigitalExperience)
    {
        /// <summary>
        /// The quick filter a perk of that type falls under; none for a type no filter offers.
        /// </summary>
        public static PerkFilterType? GetPerkCardFilterType(string perkType) =>
            Enum.TryParse<PerkFilterType>(perkType, out var type) ? type : null;
    }
}
