using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IUserManager
    {
        /// <summary>
        /// The member's home club with its class booking settings and classes, as last read by
        /// <see cref="RefreshCurrentClub"/>.
        /// </summary>
        BookingClub CurrentClub { get; }

        BookingClub GetCurrentClub();

        string CurrentClubId { get; }

        /// <summary>
        /// The site the member's club belongs to.
        /// </summary>
        Site CurrentSite { get; }

        /// <summary>
        /// Reads the member's home club, its booking settings and its classes from the backend.
        /// </summary>
        Task RefreshCurrentClub();

        /// <summary>
        /// The classes at the member's club as last read.
        /// </summary>
        ICollection<BffClassesResponse> GetClassesAtClub();

        /// <summary>
        /// The classes the member booked, as last read.
        /// </summary>
        ICollection<BffClassesResponse> GetMemberImAttending();

        /// <summary>
        /// How many of the club's classes the member keeps as favourites.
        /// </summary>
        int CountFavorites();

        void LogEvent(string source, string eventName, string message);

        /// <summary>
        /// Events about the member's data that pages listen to.
        /// </summary>
        EventsManager EventsManager { get; }
    }

    /// <summary>
    /// A club as class booking sees it.
    /// </summary>
    public class BookingClub
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public bool ClassBookingAvailable { get; set; }

        public bool SelfBooking { get; set; }

        /// <summary>
        /// The first and the last day whose classes can be booked.
        /// </summary>
        public DateTime MinimumDate { get; set; } = DateTime.Today;

        public DateTime MaximumDate { get; set; } = DateTime.Today;

        /// <summary>
        /// The last day read by each read of all the club's classes, by its number.
        /// </summary>
        public Dictionary<int, DateTime> MaximumDates { get; } = new();

        public int AvailableSelfBookingSessions => SessionsAtClub.Count;

        /// <summary>
        /// Titles of the classes the member keeps as favourites.
        /// </summary>
        public List<string> Favorites { get; set; } = new();

        public ICollection<BffClassesResponse> SessionsAtClub { get; set; } = new List<BffClassesResponse>();
    }

    /// <summary>
    /// The group of clubs a club belongs to.
    /// </summary>
    public class Site
    {
        public string Name { get; set; }

        public bool ClassBookingAvailable { get; set; }

        public bool IsRTWPartnerSite { get; set; }
    }

    public class EventsManager
    {
        /// <summary>
        /// Raised when a class the member booked or cancelled changed.
        /// </summary>
        public event EventHandler<PF.Models.Session> SessionPropertyChangedEvent;

        public void OnSessionPropertyChanged(object sender, PF.Models.Session session) => SessionPropertyChangedEvent?.Invoke(sender, session);
    }
}
