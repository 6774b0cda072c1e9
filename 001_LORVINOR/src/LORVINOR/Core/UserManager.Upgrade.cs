using LORVINOR.Forms;

namespace LORVINOR.Core
{
    public partial interface IUserManager
    {
        /// <summary>
        /// The country the member's account is in.
        /// </summary>
        SupportedCountry GetCurrentSupportedCountry();

        /// <summary>
        /// Whether the member's plan is the app's own (PF Plus, or bought in the app alone).
        /// </summary>
        bool UserHasPFPlus();
    }

    public partial class UserManager
    {
        public SupportedCountry GetCurrentSupportedCountry() => new(CurrentUserDetails?.Country, CurrentUserDetails?.Country);

        public bool UserHasPFPlus() => CurrentUserDetails?.MembershipInformation?.MembershipType is MembershipType.PFPlus or MembershipType.IAPOnly;
    }

    public partial class SupportedCountry
    {
        /// <summary>
        /// Whether the member's wearables give every stat of their workouts there (in the United States).
        /// </summary>
        public bool IsFullyPaired => CountryCode == "US";
    }
}
