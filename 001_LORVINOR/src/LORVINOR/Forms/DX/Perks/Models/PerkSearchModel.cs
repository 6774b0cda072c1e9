/*
 * Pairs a perk with a cleaned company name as read-only properties over the constructor
 * parameters.
 */
using LORVINOR.Models.Perks;

namespace LORVINOR.Forms.DX.Perks.Models
{
    public partial class PerkSearchModel(string cleanedCompanyName, OrderedPerk perk)
    {
        public string CleanedCompanyName => cleanedCompanyName;

        public OrderedPerk Perk => perk;
    }
}
