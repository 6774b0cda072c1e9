using BradeNor;
using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial class PFXServices
    {
        /// <summary>
        /// The services of the app's member backend.
        /// </summary>
        public static PFXServices Instance => DependencyContainer.Resolve<IPFX>().Services;

        /// <summary>
        /// The member's fitness profile changed (read or saved).
        /// </summary>
        public event EventHandler<MemberProfile> ProfileDataChanged
        {
            add => GlobalEvents.OnProfileDataChanged += value;
            remove => GlobalEvents.OnProfileDataChanged -= value;
        }

        /// <summary>
        /// The count of the member's unread notifications changed.
        /// </summary>
        public event EventHandler<int> NotificationCounterChanged;
    }
}
