using LORVINOR.Forms;

namespace LORVINOR.Extensions
{
    public static class MembershipJoinExtensions
    {
        /// <summary>
        /// The identifier a place of joining is kept under, such as "during_login".
        /// </summary>
        public static string GetIdentifier(this MembershipJoinHelper.MembershipJoinSource source) => source.ToString().ToLowerInvariant();
    }
}
