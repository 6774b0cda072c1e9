namespace LORVINOR.Forms;

public partial class DeeplinkService
{
    /// <summary>
    /// Opens the address in the system's browser.
    /// </summary>
    public static void OpenBrowser(string url) => _ = Browser.Default.OpenAsync(url, BrowserLaunchMode.External);
}
