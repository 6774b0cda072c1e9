using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Core
{
    /// <summary>
    /// What the plans pages read from the app's configuration: texts in the member's language, the
    /// theme, and the member site's pages.
    /// </summary>
    public static class AppConfigurationPlans
    {
        extension(IAppConfiguration configuration)
        {
            public AppCulture Culture => new(IPFApp.Current.Services.GetRequiredService<ILocalizationResourceManager>());

            public bool IsDarkTheme => Application.Current?.RequestedTheme == AppTheme.Dark;

            public AppApiUrls ApiUrl => new(IPFApp.Current.Services.GetRequiredService<Microsoft.Extensions.Configuration.IConfiguration>()["ApiServerBaseUri"]);
        }
    }

    public class AppCulture(ILocalizationResourceManager localization)
    {
        public string Localise(string key) => localization.GetString(key);
    }

    /// <summary>
    /// Pages of the member site.
    /// </summary>
    public class AppApiUrls(string baseUri)
    {
        public string FAQ => new Uri(new Uri(baseUri), "faq").ToString();
        public string PreparatoryForMembership => new Uri(new Uri(baseUri), "membership/terms").ToString();
    }
}
