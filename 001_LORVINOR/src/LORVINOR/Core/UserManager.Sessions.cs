/*
 * Tracks the member's current club and site. RefreshCurrentClub first loads the user if needed,
 * then fetches the club's booking record. It copies the record's site to CurrentSite and the
 * global site list, records self-booking, and then attaches the club's classes. Until a refresh
 * succeeds, CurrentClub and CurrentSite are empty objects, never null.
 */
using LORVINOR.Models.DTO.PFX.MobileService;
using Serilog;

namespace LORVINOR.Core
{
    public partial class UserManager
    {
        /// <summary>
        /// The key of the details change that turns the demo mode on.
        /// </summary>
        public const string DemoModeInitializedKey = "DemoModeInitialized";

        public BookingClub CurrentClub { get; private set; } = new();

        public BookingClub GetCurrentClub() => CurrentClub;

        /// <summary>
        /// The user's primary club wins; the loaded club's id is only the fallback.
        /// </summary>
        public string CurrentClubId => User?.PrimaryClubId ?? CurrentClub.Id;

        public Site CurrentSite { get; private set; } = new();

        public EventsManager EventsManager { get; } = new();

        public async Task RefreshCurrentClub()
        {
            if (User is null)
                await RefreshUserDetailsFromServer();
            // A null club id is escaped as empty, giving the path clubs//booking.
            var response = await _api.GetAsync<BookingClubResponse>($"clubs/{Uri.EscapeDataString(CurrentClubId ?? string.Empty)}/booking");
            // On failure the club and site already held stay as they were.
            if (!response.HasValue)
                return;
            var club = response.Response;
            CurrentClub = club;
            CurrentSite = club.Site ?? new Site();
            PFGlobal.CurrentSites = new List<Site> { CurrentSite };
            LoginService.SetSelfBooking(club.Id, club.SelfBooking);
            var classes = await _api.GetAsync<BffClassesResult>(new FetchSessionsAtClubRequest(club.Id, false).Path);
            // The classes are written into the object already stored as CurrentClub, so it gains
            // them in place; a failed class call leaves them unset.
            if (classes.HasValue)
                club.SessionsAtClub = classes.Response.Result;
        }

        public ICollection<BffClassesResponse> GetClassesAtClub() => CurrentClub.SessionsAtClub;

        public ICollection<BffClassesResponse> GetMemberImAttending() => User?.MemberImAttending;

        public int CountFavorites() => CurrentClub.Favorites.Count;

        /// <summary>
        /// Logged at Warning level, with Source as a context property.
        /// </summary>
        public void LogEvent(string source, string eventName, string message) =>
            Log.ForContext("Source", source).Warning("{Event}: {Message}", eventName, message);

        /// <summary>
        /// Extends the booking club only so that the response's Site is read in.
        /// </summary>
        class BookingClubResponse : BookingClub
        {
            public Site Site { get; set; }
        }
    }
}
