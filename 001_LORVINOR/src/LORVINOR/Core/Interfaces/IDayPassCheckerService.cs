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

        /// <summary>
        /// Whether the member is in a day-pass programme of a club.
        /// </summary>
        bool IsAllowed { get; }

        /// <summary>
        /// Whether any club offers the member a day pass of the type.
        /// </summary>
        bool IsDayPassPopularClubsHasContent(LORVINOR.Forms.DX.Home.Models.DayPassType dayPassType);
    }
}
