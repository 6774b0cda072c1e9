namespace LORVINOR.Forms
{
    /// <summary>
    /// The screens that configured texts and announcements are chosen for.
    /// </summary>
    public enum ScreenToApply
    {
        Location_detail,
        DXMemberships,
        dayPassClubDetailsForExistingMember,
        dayPassClubDetailsForNewMember,
    }
}
