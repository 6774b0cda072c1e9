namespace LORVINOR.Utilities
{
    /// <summary>
    /// Opens web addresses in the in-app browser.
    /// </summary>
    public class UrlLauncher
    {
        public static UrlLauncher Instance { get; } = new();

        public UrlBrowserHandler GetUrlBrowserHandler() => new();
    }

    public class UrlBrowserHandler
    {
        public Task<bool> OpenUrlAsync(string url, BrowserLaunchOptions options) => Browser.Default.OpenAsync(new Uri(url), options);
    }

    /// <summary>
    /// Where in the app an upgrade offer was asked for.
    /// </summary>
    public enum EntryPointTypes
    {
        MEMBERSHIP_PROMPT_MENU_FAQ_OPTION
    }

    public static class EntryPointTypesExtensions
    {
        public static string ToEntryPointString(this EntryPointTypes entryPoint) => entryPoint.ToString().ToLowerInvariant();
    }

    public static class LocalizableTextExtensions
    {
        /// <summary>
        /// The text in the member's language: the text of that key, or the text itself.
        /// </summary>
        public static string Localize(this LORVINOR.Core.ILocalizationResourceManager manager, string text) => manager.GetString(text);
    }
}
