/*
 * Extra data for a session's cell. The group constructor passes only the session on and does not
 * store the group. SessionId and StartTime are read through Session.
 */
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;
using PF.Models;

namespace BradeNor.Features.BookASession.ViewModels
{
    public partial class SessionCellViewModel
    {
        /// <summary>
        /// A cell of the session in that day's group.
        /// </summary>
        public SessionCellViewModel(Session session, GroupedSessionViewModel group) : this(session)
        {
        }

        /// <summary>
        /// Null unless set after construction, as the favourites grouping does.
        /// </summary>
        public BffClassesResponse BffClassesResponse { get; set; }

        public string SessionId => Session.Id;

        public DateTime StartTime => Session.StartTime;

        public Site Site { get; set; }

        public bool Time2PerkEligible { get; set; }

        public bool ShowTime2Perk { get; set; }
    }
}
