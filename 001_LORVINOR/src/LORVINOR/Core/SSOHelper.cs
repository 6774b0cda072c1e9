using Serilog;

namespace LORVINOR.Core
{
    public static class SSOHelper
    {
        /// <summary>
        /// Called when the app comes back from the bank-linking pages, where no sign-in is started on this app.
        /// </summary>
        public static void CheckIfLoginHasStarted() => Log.Information("Returned from the bank-linking pages");
    }
}
