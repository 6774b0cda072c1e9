/*
 * Perk list modes: all perks, featured perks, or search.
 */
namespace LORVINOR.Forms.DX.Perks.Models
{
    public enum FilterAndSortMode
    {
        AllPerks,
        FeaturedPerks,
        Search
    }
}
