namespace BradeNor
{
    /// <summary>
    /// What the app keeps of the member as a consumer of its offers.
    /// </summary>
    public interface IAppConsumerModel
    {
        /// <summary>
        /// Whether the member's data is being reset (buttons then do nothing).
        /// </summary>
        bool IsResetting { get; }

        /// <summary>
        /// Whether the Black Card upsell may still be shown to the member.
        /// </summary>
        bool BCUpsellAllowImpression { get; set; }
    }

    /// <summary>
    /// The app's workspace: the popup it shows over the pages.
    /// </summary>
    public interface IWorkspaceController
    {
        void ClosePopUp();
    }

    /// <summary>
    /// The app as its backend describes it.
    /// </summary>
    public interface IAppModel
    {
        ClientProperties ClientProperties { get; }
    }

    /// <summary>
    /// The client's settings the backend gives the app.
    /// </summary>
    public class ClientProperties
    {
        /// <summary>
        /// Where the Black Card upsell's sign-up page is.
        /// </summary>
        public string BCUpsellLinkUrl { get; set; }
    }

    /// <summary>
    /// The orientations a page opened in the browser may be locked to.
    /// </summary>
    public enum PageOrientation
    {
        Default
    }

    public static class BrowserExtensions
    {
        /// <summary>
        /// Opens the page in the app's browser, with its title; the orientation and the address bar
        /// are the system browser's own.
        /// </summary>
        public static Task<bool> NavigateToPage(this IBrowser browser, string url, string title, PageOrientation orientationToLock, bool showURLLabel) =>
            browser.OpenAsync(url, new BrowserLaunchOptions { LaunchMode = BrowserLaunchMode.SystemPreferred, TitleMode = BrowserTitleMode.Show });
    }
}
