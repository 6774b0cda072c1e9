namespace LORVINOR.Core
{
    public partial interface IUserManager
    {
        /// <summary>
        /// The signed-in account's id; null when no one is signed in.
        /// </summary>
        string UserId { get; }

        /// <summary>
        /// Whether the member's plan is a premium one (Black Card), which unlocks the premium workouts.
        /// </summary>
        bool IsPremium { get; }

        /// <summary>
        /// Whether the account has a gym membership.
        /// </summary>
        bool IsSubscribed { get; }
    }

    public partial class UserManager
    {
        public string UserId => CurrentUserDetails?.AccountHolderKey;

        public bool IsPremium => CurrentUserDetails?.Memberships.Any(m => m.Plan?.StartsWith("Black Card") == true) == true;

        public bool IsSubscribed => CurrentUserDetails?.Memberships.Count > 0;
    }
}
