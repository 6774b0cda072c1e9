/*
 * Plan sections a club info view can scroll to, including the comparison.
 */
namespace LORVINOR.Forms.DX.ClubInfo.ViewModels
{
    public enum ScrollToPlan
    {
        BlackCard,
        Classic,
        Compare,
        Promo
    }
}
