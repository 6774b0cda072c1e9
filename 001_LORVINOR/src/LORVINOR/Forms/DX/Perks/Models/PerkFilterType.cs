/*
 * Perk filters: trending, new, limited time, and BlackCardOnly.
 */
namespace LORVINOR.Forms.DX.Perks.Models
{
    public enum PerkFilterType
    {
        Trending,
        New,
        LimitedTime,
        BlackCardOnly
    }
}
