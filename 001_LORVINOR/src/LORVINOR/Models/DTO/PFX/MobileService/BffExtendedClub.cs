using BradeNor.DX;

namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A club with all the member backend tells of it: hours, holiday hours, amenities, announcements,
    /// its status, crowd level and crowd history.
    /// </summary>
    public class BffExtendedClub : BffBaseClub
    {
        public string ClubID { get; set; }

        /// <summary>
        /// Whether members check in at this club with the app's keytag.
        /// </summary>
        public bool IsKeytagEnabled { get; set; } = true;

        public BffClubAttributes ClubAttributes { get; } = new();

        public Hours Hours { get; set; }

        public List<HolidayHour> HolidayHours { get; set; } = [];

        public List<string> Amenities { get; set; } = [];

        public List<ClubAnnouncement> Announcements { get; set; } = [];

        public OperationsInformation OperationsInformation { get; set; }

        public CrowdMeterModel CrowdMeter { get; set; }
    }

    /// <summary>
    /// Where a club is.
    /// </summary>
    public class Location
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public enum ClubStatus
    {
        Open,
        Closed,
        PreOpen
    }

    /// <summary>
    /// How the club runs now: its status and how crowded it is.
    /// </summary>
    public class OperationsInformation
    {
        public ClubStatus? Status { get; set; }

        public ClubStatus? RealtimeStatus { get; set; }

        public ClubOccupancy ClubOccupancy { get; set; }

        /// <summary>
        /// Whether the club's crowd level comes from members' answers rather than check-ins.
        /// </summary>
        public bool? OccupancySurveyBased { get; set; }

        /// <summary>
        /// The club's point of sale.
        /// </summary>
        public PointOfSale Pos { get; set; }
    }

    public class PointOfSale
    {
        public string Id { get; set; }

        public string System { get; set; }
    }

    public class ClubOccupancy
    {
        /// <summary>
        /// How full the club is, in percent; null where the club does not count.
        /// </summary>
        public int? CrowdHistoryLevel { get; set; }
    }

    /// <summary>
    /// The club's opening hours for each day of the week.
    /// </summary>
    public class Hours
    {
        public List<DayHours> WorkingHours { get; set; } = [];
    }

    /// <summary>
    /// One day's hours as "HH:mm" times; "00:00" to "24:00" is the whole day.
    /// </summary>
    public class DayHours
    {
        public DayOfWeek Day { get; set; }

        public string Open { get; set; }

        public string Close { get; set; }

        public bool Closed { get; set; }
    }

    /// <summary>
    /// A holiday and the club's hours on each of its dates.
    /// </summary>
    public class HolidayHour
    {
        public string Name { get; set; }

        public List<global::PF.Models.DTO.PFX.MobileService.HolidayHourDate> Dates { get; set; } = [];
    }

    /// <summary>
    /// A message from the club; its type says whether it is upcoming, happening or over.
    /// </summary>
    public class ClubAnnouncement
    {
        public string Type { get; set; }

        public string Text { get; set; }
    }
}
