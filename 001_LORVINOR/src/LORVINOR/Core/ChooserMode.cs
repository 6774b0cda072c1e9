namespace LORVINOR.Core
{
    /// <summary>
    /// What the member chooses a club for: a new home club, a club to look at or keep as a favourite,
    /// or a club for one of the membership's flows.
    /// </summary>
    public enum ChooserMode
    {
        FindAClub,
        ChangeClub,
        SelectPastClub,
        SelectAccessClub,
        SelectUpgradeClub,
        SelectRenewalClub,
        SelectPendingClub,
        SelectPlanAddOnsClub,
        SelectCurrentClub,
    }
}
