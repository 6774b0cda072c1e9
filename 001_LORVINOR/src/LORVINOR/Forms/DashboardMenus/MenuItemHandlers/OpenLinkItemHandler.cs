/*
 * A menu handler that asks the member to confirm before leaving the app, then opens the stored URL
 * in the browser.
 */
using Foundation;
using LORVINOR.Core;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms.DashboardMenus.MenuItemHandlers
{
    public partial class OpenLinkItemHandler : MenuItemHandler
    {
        /// <summary>
        /// The URL is fixed at construction, so each Execute opens this same address after
        /// confirmation.
        /// </summary>
        private string _url;
        private IDeviceService _deviceService;
        private ILocalizationResourceManager _localizationResourceManager;
        private INativeUIService _nativeUIService;

        public OpenLinkItemHandler(INavigationService navigationService, string url, IDeviceService deviceService,
            ILocalizationResourceManager localizationResourceManager, INativeUIService nativeUIService)
            : base(navigationService)
        {
            _url = url;
            _deviceService = deviceService;
            _localizationResourceManager = localizationResourceManager;
            _nativeUIService = nativeUIService;
        }

        public override async Task Execute()
        {
            // Shows an untitled alert with the localized continue, OK and Cancel texts; the URL
            // opens only when the alert returns true.
            var result = await _nativeUIService.ShowAlertViewAsync("", _localizationResourceManager.Localize(LocalizableText.MOBILE_URL_CONTINUE), true, _localizationResourceManager.Localize(LocalizableText.OK_TEXT),
                                                              _localizationResourceManager.Localize(LocalizableText.CANCEL_BUTTON_TEXT));

            if (result)
            {
                var urlBrowserHandler = UrlLauncher.Instance.GetUrlBrowserHandler();
                // SystemPreferred is the MAUI launch mode that uses the platform's in-app browser
                // where one is available, unlike External.
                await urlBrowserHandler.OpenUrlAsync(_url, new BrowserLaunchOptions() { LaunchMode = BrowserLaunchMode.SystemPreferred });
            }
        }
    }
}
