namespace LORVINOR.Core
{
    /// <summary>
    /// The tabs of the home page's bottom bar.
    /// </summary>
    public enum HomeTabs
    {
        Home,
        Workouts,
        MyJourney,

        /// <summary>
        /// The tabs the way-to-rock page opens its pages on: the workouts' categories and the dashboard.
        /// </summary>
        Talent,
        Palatine
    }
}
