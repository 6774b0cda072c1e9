using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial interface IUserManager
    {
        /// <summary>
        /// The member's choices for their journey (a daily activity goal made for them or not).
        /// </summary>
        UserPreference GetUserPreference();

        /// <summary>
        /// The member's fitness profile as last read; null before it is read.
        /// </summary>
        MemberProfile GetMemberProfileDetails();

        /// <summary>
        /// The signed-in member's access token, which the journey's service calls name them by.
        /// </summary>
        string AccountSecret { get; }
    }
}
