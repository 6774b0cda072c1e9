/*
 * Gives the club finder its texts, taken from the app's shared resources, and two fixed settings.
 */
using Texts = BradeNor.Resources.Strings;

namespace Focus.PlanFinder.Constants
{
    /// <summary>
    /// The club finder's texts.
    /// </summary>
    public static class Strings
    {
        public static string CannotDetermineLocation => Texts.RetrieveLocationError;

        public static string FindClubsNearMe => Texts.UseMyCurrentLocation;

        public static string PlanOfferingsModule => Texts.ReviewPlans;
    }

    /// <summary>
    /// The club finder's settings.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Geolocation lookups give up after this many seconds.
        /// </summary>
        public const int GeolocationDefaultTimeoutSeconds = 10;

        public static readonly string NewLine = Environment.NewLine;
    }
}
