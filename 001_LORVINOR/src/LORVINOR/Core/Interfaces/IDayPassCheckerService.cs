namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// Where the member stands with the day pass of their club's marketing programme.
    /// </summary>
    public interface IDayPassCheckerService
    {
        bool IsDayPassRedeemEnabled { get; }

        bool RedeemFinished { get; }

        bool AnimateRedeem { set; }

        bool IsDayPassClaimEnabled { get; }

        bool BirthdayMissed { get; }

        string BarCode { get; }

        string PfxClubId { get; }
    }
}
