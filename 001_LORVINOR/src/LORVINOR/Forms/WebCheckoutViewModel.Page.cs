using System.Web;
using Microsoft.Extensions.DependencyInjection;
using BradeNor;
using LORVINOR.Core;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The web checkout of the member site: the join page of the chosen plan, whose redirects lead back
    /// into the app. The purchase itself is the site's; the app only reloads what the backend recorded.
    /// </summary>
    public partial class WebCheckoutViewModel
    {
        public WebCheckoutViewModel(IWebViewPage webCheckoutPage, bool isInClubAssistanceJoin, string promoCode, AnalyticsProperties analyticsProperties)
        {
            var services = IPFApp.Current.Services;
            _authService = services.GetService<IAuthService>();
            _userManager = services.GetRequiredService<IUserManager>();
            _appConfiguration = services.GetRequiredService<IAppConfiguration>();
            _stripeConfigManager = services.GetRequiredService<IStripeConfigManager>();
            _dialogService = services.GetRequiredService<IDialogService>();
            _webCheckoutPage = webCheckoutPage;
            _isInClubAssistanceJoin = isInClubAssistanceJoin;
            _promoCode = promoCode;
            _analyticsProperties = analyticsProperties;
            UrlsToSuppress = ["signupComplete.htm", "createacct_ajax.htm", "changePlan", "myMagentaData.html", "pushToApp", "authcode="];
            InitRedirectUrls();
            SetJoinUrl(webCheckoutPage.JoinURL);
            WebViewSource = string.IsNullOrEmpty(_promoCode) ? _joinUrl : $"{_joinUrl}&promoCode={Uri.EscapeDataString(_promoCode)}";
        }

        /// <summary>
        /// The Stripe sign-in came back with its code: the join page goes on with it.
        /// </summary>
        private Task HandleStripeAuthCodeAsync(string url)
        {
            var code = HttpUtility.ParseQueryString(new Uri(url).Query)["authcode"];
            WebViewSource = $"{MagentaConstant.JoinUrl}?authcode={Uri.EscapeDataString(code ?? string.Empty)}";
            return Task.CompletedTask;
        }
    }
}
