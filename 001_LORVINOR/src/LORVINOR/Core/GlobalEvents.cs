using LORVINOR.Models;

namespace LORVINOR.Core
{
    /// <summary>
    /// Events the app's parts raise for the pages showing what changed.
    /// </summary>
    public static class GlobalEvents
    {
        /// <summary>
        /// The member's fitness profile changed (read or saved).
        /// </summary>
        public static event EventHandler<MemberProfile> OnProfileDataChanged;

        public static void ProfileDataChanged(object sender, MemberProfile profile) => OnProfileDataChanged?.Invoke(sender, profile);
    }
}
