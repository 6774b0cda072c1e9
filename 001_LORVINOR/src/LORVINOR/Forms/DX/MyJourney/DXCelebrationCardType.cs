/*
 * Journey card kinds: motivation, celebration, in-club default, and reactivation.
 */
namespace LORVINOR.Forms.DX.MyJourney
{
    public enum DXCelebrationCardType
    {
        Motivation,
        Celebration,
        DefaultInClub,
        Reactivation
    }
}
