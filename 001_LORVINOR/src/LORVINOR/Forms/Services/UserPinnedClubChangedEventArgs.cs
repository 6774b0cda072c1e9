/*
 * Event arguments carrying the pinned club info and a flag requesting a forced refresh, both
 * settable after construction.
 */
using System;
using LORVINOR.Models;

namespace LORVINOR.Forms.Services
{
    public class UserPinnedClubChangedEventArgs : EventArgs
    {
        public PinnedCrowdMeterInfo UserPinnedClub { set; get; }
        public bool IsForceRefreshNeeded { set; get; }

        public UserPinnedClubChangedEventArgs()
        {
        }
    }
}
