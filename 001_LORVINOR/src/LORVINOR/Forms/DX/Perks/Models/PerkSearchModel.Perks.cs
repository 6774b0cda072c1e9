using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Perks.Models
{
    /// <summary>
    /// A perk the search found: its name, its category and the part of its name that matched.
    /// </summary>
    public partial class PerkSearchModel
    {
        public string PerkId { get; set; }

        public string PerkName { get; set; }

        public string Category { get; set; }

        public string Highlight { get; set; }

        public string CategoryDisplayName { get; set; }

        public string CategoryFormattedName { get; set; }

        public BffPerk Item => Perk.Perk.Item;
    }
}
