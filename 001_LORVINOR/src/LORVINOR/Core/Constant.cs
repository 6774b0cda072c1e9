namespace LORVINOR.Core
{
    /// <summary>
    /// The screen names the app's analytics use.
    /// </summary>
    public static class Constant
    {
        public const string TrackingScreenHome = "home";
    }
}
