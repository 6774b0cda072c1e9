using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The club's texts for the sessions calendar are read.
        /// </summary>
        Task<bool> AreCmsNavBarSessionCalendarTextsSet();

        /// <summary>
        /// Reads the club's texts for the sessions calendar into <see cref="StringResource"/>.
        /// </summary>
        Task FetchNavBarSessionCalendarTextsFromCms(string clubId);

        /// <summary>
        /// The classes at the club; throws when the backend cannot answer.
        /// </summary>
        Task<BffClassesResult> FetchClassesAtClub(string clubId);

        /// <summary>
        /// The classes at the club the member booked; throws when the backend cannot answer.
        /// </summary>
        Task<BffClassesResult> FetchClassesImAttending(string clubId);

        /// <summary>
        /// Books the member into the class, or cancels their booking; answers the class as it now stands.
        /// </summary>
        Task<PFXResponse<PF.Models.Session>> ChangeClassBooking(string classId, bool enroll);

        /// <summary>
        /// The texts read from the backend's content, over the app's own.
        /// </summary>
        StringResource StringResource { get; }

        DateTimeProvider DateTimeProvider { get; }
    }

    /// <summary>
    /// Texts by key: those the backend's content gave, else the app's string table's.
    /// </summary>
    public class StringResource
    {
        readonly Dictionary<string, string> _cached = new();

        public bool Contains(string key) => _cached.ContainsKey(key);

        public void Set(IDictionary<string, string> texts)
        {
            foreach (var (key, text) in texts)
                _cached[key] = text;
        }

        public string GetCachedString(string key) =>
            _cached.TryGetValue(key, out var text) ? text : BradeNor.Resources.Strings.ResourceManager.GetString(key) ?? string.Empty;
    }

    public class DateTimeProvider
    {
        public DateTimeOffset CurrentDateTime => DateTimeOffset.Now;

        public DateTimeOffset Convert(DateTimeOffset time, TimeZoneInfo timeZone) => TimeZoneInfo.ConvertTime(time, timeZone);
    }
}
