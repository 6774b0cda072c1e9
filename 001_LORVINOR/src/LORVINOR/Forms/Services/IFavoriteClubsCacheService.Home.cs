namespace LORVINOR.Forms.Services
{
    public partial interface IFavoriteClubsCacheService
    {
        /// <summary>
        /// The member pinned another club.
        /// </summary>
        event EventHandler<UserPinnedClubChangedEventArgs> UserClubPinnedChanged;
    }
}
