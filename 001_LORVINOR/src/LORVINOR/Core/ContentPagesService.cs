using LORVINOR.Core.Interfaces;
using Microsoft.Extensions.Configuration;
using Serilog;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's content pages as its settings list them (ContentPages: name, type, address); a page
    /// opens in the in-app browser. Values the app keeps while it runs are held here too.
    /// </summary>
    public class ContentPagesService(IConfiguration configuration) : IContentfulService, ICacheService, IHeaderManageable
    {
        readonly Dictionary<string, object> _objects = new();

        List<ContentfulPage> ContentPages => configuration.GetSection("ContentPages").Get<List<ContentfulPage>>() ?? [];

        public IReadOnlyDictionary<string, string> Pages => ContentPages.ToDictionary(p => p.Name, p => p.Url);

        public bool FaqAvailable => GetPageBy(PageType.Faqs) is not null;

        public bool MissionAvailable => GetPageBy(PageType.Mission) is not null;

        public object CurrentPage => Shell.Current?.CurrentPage;

        /// <summary>
        /// Whether content is asked for as it will be published.
        /// </summary>
        public bool IsPreviewModeHeaderSet { get; private set; }

        public void SetPreviewModeHeader(bool isPreviewMode) => IsPreviewModeHeaderSet = isPreviewMode;

        public ContentfulPage GetPageBy(PageType pageType) => ContentPages.FirstOrDefault(p => p.Type == pageType);

        public ContentfulPage GetPageBy(string name) => ContentPages.FirstOrDefault(p => p.Name == name);

        public T GetObject<T>(string key) => _objects.TryGetValue(key, out var value) && value is T typed ? typed : default;

        public void SetObject(string key, object value) => _objects[key] = value;

        public Task SetObjectAsync(string key, object value)
        {
            SetObject(key, value);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The account page is the member's app account, the change-password page the app's settings, the mission page our mission, the FAQ page its categories; any other content page opens its address.
        /// </summary>
        public async Task SetCurrentPageAsync(string pageName)
        {
            var page = GetPageBy(pageName);
            if (page?.Type == PageType.Account)
                await Shell.Current.Navigation.PushModalAsync(new LORVINOR.Forms.DX.AccountDeletion.Views.DXYourAppAccountPage());
            else if (page?.Type == PageType.ChangePassword)
                await Shell.Current.Navigation.PushAsync(LORVINOR.Forms.DX.Settings.Views.DXSettingsPage.Create());
            else if (page?.Type == PageType.Mission)
                await Shell.Current.Navigation.PushAsync(new BradeNor.Features.OurMission.Views.OurMissionPage());
            else if (page?.Type == PageType.Faqs)
                await Shell.Current.Navigation.PushAsync(new BradeNor.DX.FAQ.Views.FAQCategoriesPage());
            else if (page?.Url is { } url)
                await Browser.Default.OpenAsync(new Uri(url), BrowserLaunchMode.SystemPreferred);
            else
                Log.Warning("No content page {Page}", pageName);
        }
    }
}
