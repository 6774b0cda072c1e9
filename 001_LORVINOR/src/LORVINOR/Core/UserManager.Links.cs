namespace LORVINOR.Core
{
    public partial interface IUserManager
    {
        /// <summary>
        /// The member's home club; null when they have none.
        /// </summary>
        Club GetPrimaryClub();
    }

    public partial class UserManager
    {
        public Club GetPrimaryClub() => string.IsNullOrEmpty(User?.PrimaryClubId) ? null : User.PrimaryClub;
    }
}
