using LORVINOR.Models;

namespace LORVINOR.Forms.DX
{
    public static partial class DXApp
    {
        /// <summary>
        /// The referral programme the member's home screen brought; null before, or when none runs.
        /// </summary>
        public static ReferralProgram ReferFriend => FreeMonth.ReferFriend;
    }
}
