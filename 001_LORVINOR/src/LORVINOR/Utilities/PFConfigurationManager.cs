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

    public static class Constants
    {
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
