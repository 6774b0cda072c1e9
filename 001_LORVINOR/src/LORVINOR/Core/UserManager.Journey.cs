using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial class UserManager
    {
        readonly UserPreference _userPreference = new();
        MemberProfile _memberProfile;

        public UserPreference GetUserPreference() => _userPreference;

        public MemberProfile GetMemberProfileDetails() => _memberProfile;

        public string AccountSecret => CredsManager.LoadAccessToken();
    }
}
