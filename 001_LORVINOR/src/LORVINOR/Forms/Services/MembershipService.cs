namespace LORVINOR.Forms.Services
{
    /// <summary>
    /// Sizes of the pages the membership's lists load.
    /// </summary>
    public static class MembershipService
    {
        public const int FavoriteClubsPageLimit = 10;
    }
}
