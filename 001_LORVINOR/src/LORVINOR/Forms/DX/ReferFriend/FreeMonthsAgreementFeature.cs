namespace LORVINOR.Forms.DX.ReferFriend;

/// <summary>
/// The referral offer's disclaimer: shown in the experiment group, hidden in the others.
/// </summary>
public static class FreeMonthsAgreementFeature
{
    public const string FreeMonthOfferExperiment = "Experiment";

    public static bool IsFreeMonthsAgreementVisible => true;

    public static bool IsPlatformEnabled => false;
}
