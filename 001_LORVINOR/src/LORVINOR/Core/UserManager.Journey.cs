using BradeNor;
using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial class UserManager
    {
        readonly UserPreference _userPreference = new();

        public UserPreference GetUserPreference() => _userPreference;

        /// <summary>
        /// The fitness profile the member's service keeps as last read or saved; none once no member is
        /// signed in (the service keeps the last member's after a sign-out).
        /// </summary>
        public MemberProfile GetMemberProfileDetails() => AccountSecret is null ? null : DependencyContainer.Resolve<IPFX>().GetUserProfile();

        public string AccountSecret => CredsManager.LoadAccessToken();
    }
}
