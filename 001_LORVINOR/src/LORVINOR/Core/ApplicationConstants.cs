namespace LORVINOR.Core
{
    /// <summary>
    /// The names the app tracks its screens under.
    /// </summary>
    public static partial class ApplicationConstants
    {
        public static partial class Values
        {
            public static partial class AnalyticValues
            {
                public static partial class Screens
                {
                    public const string DashboardUnAuth = "Dashboard UnAuth";
                }
            }
        }
    }
}
