using LORVINOR.Core;

namespace LORVINOR.Forms
{
    public partial class HomePageViewModel
    {
        /// <summary>
        /// The signed-in member's customer record at the billing service: their id.
        /// </summary>
        public static string CustomerGuid => BradeNor.DependencyContainer.Resolve<IUserManager>().UserId;
    }

    /// <summary>
    /// The crash reporter's trail of pages the member went through.
    /// </summary>
    public static class CrashReporting
    {
        public static void LogPage(string pageName) => Serilog.Log.Information("Page {Page}", pageName);
    }

    /// <summary>
    /// Whether the member's idleness on a page is tracked.
    /// </summary>
    public static class ActivityTracker
    {
        public static bool IsIdleActivated { get; set; }
    }
}
