/*
 * Perk search states; Loading is first, so it is the zero default.
 */
namespace LORVINOR.Forms.DX.Perks.Models
{
    public enum PerksSearchStates
    {
        Loading,
        Default,
        Suggestions,
        NoResults
    }
}
