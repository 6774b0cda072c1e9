namespace LORVINOR.Forms
{
    /// <summary>
    /// Opens a web page inside the app.
    /// </summary>
    public interface IInAppBrowserService
    {
        Task OpenUrlInApp(string url);
    }

    public class InAppBrowserService : IInAppBrowserService
    {
        public Task OpenUrlInApp(string url) => Browser.Default.OpenAsync(url, BrowserLaunchMode.SystemPreferred);
    }

    /// <summary>
    /// The addresses of the backend's web pages, under the ApiServerBaseUri setting.
    /// </summary>
    public static partial class ServerURLS
    {
        public static string MembershipTermsAndConditionsUrl => $"{LORVINOR.Utilities.PFConfigurationManager.GetAppSetting("ApiServerBaseUri")}membership/terms";
    }
}
