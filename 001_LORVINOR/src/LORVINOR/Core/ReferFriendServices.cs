using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The member's referral code and link, and the friends who joined with it.
        /// </summary>
        Task<PFXResponse<ReferralResponse>> GetReferral();
    }

    public partial class PFX
    {
        public Task<PFXResponse<ReferralResponse>> GetReferral() => _api.GetAsync<ReferralResponse>("referrals");
    }

    public partial interface IUserManager
    {
        /// <summary>
        /// Whether a member is signed in.
        /// </summary>
        bool IsLoggedIn { get; }
    }

    public partial class UserManager
    {
        public bool IsLoggedIn => CurrentUserDetails is not null;
    }

    public static class ApptentiveEvents
    {
        public const string CloseShare = nameof(CloseShare);
        public const string ReferAFriendCTA = nameof(ReferAFriendCTA);
    }

    /// <summary>
    /// The details an engaged event carries, by name.
    /// </summary>
    public enum AttributeNames
    {
        Click_text,
        Refer_a_friend_status,
        Entry_point
    }
}
