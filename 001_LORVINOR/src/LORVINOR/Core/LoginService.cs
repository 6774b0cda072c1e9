namespace LORVINOR.Core
{
    /// <summary>
    /// What the member's sign-in decided for the app: the welcome screen of a module still to show,
    /// and the clubs whose classes the member books themselves.
    /// </summary>
    public static class LoginService
    {
        static readonly HashSet<string> s_selfBookingClubs = new();

        public static bool IsShowWelcomeScreen { get; set; }

        /// <summary>
        /// The module whose welcome screen shows (an <see cref="IntroViewModel.ModuleType"/> name).
        /// </summary>
        public static string Module { get; set; }

        public static string GetClubCode(BookingClub club) => club?.Id;

        public static bool IsSelfBookingEnabled(string clubCode) => clubCode is not null && s_selfBookingClubs.Contains(clubCode);

        public static void SetSelfBooking(string clubCode, bool enabled)
        {
            if (enabled)
                s_selfBookingClubs.Add(clubCode);
            else
                s_selfBookingClubs.Remove(clubCode);
        }
    }

    /// <summary>
    /// The modules that open with a welcome screen.
    /// </summary>
    public static class IntroViewModel
    {
        public enum ModuleType
        {
            BookASession
        }
    }

    /// <summary>
    /// Reads of all of a club's classes at once; a page that lists classes reloads after one.
    /// </summary>
    public static class MissingSessionsController
    {
        public static bool WasFetchAllCalled { get; set; }
    }
}
