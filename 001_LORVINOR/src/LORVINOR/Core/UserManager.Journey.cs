using BradeNor;
using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial class UserManager
    {
        readonly UserPreference _userPreference = new();

        public UserPreference GetUserPreference() => _userPreference;

        /// <summary>
        /// The fitness profile the member's service keeps as last read or saved.
        /// </summary>
        public MemberProfile GetMemberProfileDetails() => DependencyContainer.Resolve<IPFX>().GetUserProfile();

        public string AccountSecret => CredsManager.LoadAccessToken();
    }
}
