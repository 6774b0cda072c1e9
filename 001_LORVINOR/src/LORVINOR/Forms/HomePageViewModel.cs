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

    /// <summary>
    /// Hides the keyboard: the input that has the focus on the page shown loses it.
    /// </summary>
    public class PageKeyboardHelperService : IKeyboardHelperService
    {
        public Task HideKeyboardAsync()
        {
            var page = Shell.Current?.CurrentPage ?? Application.Current?.Windows.FirstOrDefault()?.Page;
            foreach (var input in page?.GetVisualTreeDescendants().OfType<InputView>().Where(input => input.IsFocused) ?? [])
                input.Unfocus();
            return Task.CompletedTask;
        }
    }
}
