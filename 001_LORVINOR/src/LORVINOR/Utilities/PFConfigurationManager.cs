using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Utilities
{
    /// <summary>
    /// Reads the app's settings (appsettings.json).
    /// </summary>
    public static class PFConfigurationManager
    {
        public static string GetAppSetting(string key) =>
            IPlatformApplication.Current?.Services.GetService<IConfiguration>()?[key];
    }

    public static partial class Constants
    {
        /// <summary>
        /// The cache key of the clubs list the app keeps (clubs with how full they are).
        /// </summary>
        public const string REALM_CLUBS_LIST = nameof(REALM_CLUBS_LIST);

        public static class Setting
        {
            public const string BRANCH_IO_KEY = "BranchIOKey";
        }

        public static class Universe
        {
            /// <summary>
            /// The club of members who joined in the app.
            /// </summary>
            public const string SandwichAppClub = "App";
        }
    }
}
