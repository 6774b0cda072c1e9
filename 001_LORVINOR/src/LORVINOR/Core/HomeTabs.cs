namespace LORVINOR.Core
{
    /// <summary>
    /// The tabs of the home page's bottom bar.
    /// </summary>
    public enum HomeTabs
    {
        Home,
        Workouts,
        MyJourney
    }
}
