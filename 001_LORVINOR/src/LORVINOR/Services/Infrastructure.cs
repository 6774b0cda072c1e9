using LORVINOR.Utilities;

namespace LORVINOR.Services
{
    /// <summary>
    /// The backend the app runs against.
    /// </summary>
    public static class Infrastructure
    {
        public static class Server
        {
            /// <summary>
            /// Whether the Environment setting names the production backend.
            /// </summary>
            public static bool IsProduction => string.Equals(PFConfigurationManager.GetAppSetting("Environment"), "Production", StringComparison.OrdinalIgnoreCase);
        }
    }
}
