
/*
 * Membership tooltips: startup fee, annual fee, commitment, zero enrollment fee; None is first.
 */
namespace LORVINOR.Forms.DX.Membership
{
    public enum TooltipType
    {
        None,
        StartupFee,
        AnnualFee,
        Commitment,
        ZeroEnrollmentFee
    }
}
