/*
 * Drives a web view that shows a checkout or join page and reacts to each navigation. It decides
 * whether the view is visible and, for suppressed URLs, runs a matching redirect handler. Those
 * handlers pop or push app pages, refresh user details, or pass an auth code or sign-in URL to the
 * Stripe config manager. InitRedirectUrls builds the table of predicate/handler pairs, and
 * Handle_Navigated loads the OAuth config lazily before walking that table.
 * _isInClubAssistanceJoin switches several handlers and SetJoinUrl between join-flow and other
 * behaviour. PopWithError is the shared exit that pops the navigation stack on the main thread.
 */
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Models;
using System.Web;
using LORVINOR.Utilities;
using BradeNor;
using MonkeyCache;
using LORVINOR.Models.DTO.PFX.MobileService.StripeDirect;
using BradeNor.Debug.AppConfigSettings.Views;
using BradeNor.Debug.AppConfigSettings.ViewModels;

namespace LORVINOR.Forms
{
    public partial class WebCheckoutViewModel : ViewModelBase
    {
        #region Fields
        private readonly IAuthService _authService;
        private readonly IUserManager _userManager;
        private readonly IAppConfiguration _appConfiguration;
        private readonly IStripeConfigManager _stripeConfigManager;
        private readonly IDialogService _dialogService;

        /// <summary>
        /// Selects the join-flow branch in SetJoinUrl and in the createacct, changePlan and
        /// pushToApp handlers.
        /// </summary>
        public readonly bool _isInClubAssistanceJoin;
        private readonly string _promoCode;
        private string _webViewSource;
        private bool _isVisible;
        /// <summary>
        /// Each key tests a (url, action) pair and each value handles the url; a value returning
        /// true stops the search in Handle_Navigated.
        /// </summary>
        private Dictionary<Func<string, AnalyticsLinkAction, bool>, Func<string, bool>> _redirectUrlsHandlers;
        private List<string> _externalUrls;
        private List<string> _externalUrlRegexes;
        private readonly AnalyticsProperties _analyticsProperties;
        private bool _alreadyLinked = false;
        private string _joinUrl;
        private string _accessToken;
        #endregion
        #region Properties

        /// <summary>
        /// Null until InitStripeOAuthConfig loads it on a navigation; the last redirect predicate
        /// reads SignInPageUrl from it.
        /// </summary>
        private StripeOAuthConfig _stripeOAuthConfig;
        /// <summary>
        /// Supplies JoinURL outside the join flow (see SetJoinUrl).
        /// </summary>
        private IWebViewPage _webCheckoutPage { get; }

        /// <summary>
        /// Must run before navigations arrive; with a null or empty table, Handle_Navigated only
        /// hides the web view for suppressed URLs.
        /// </summary>
        private void InitRedirectUrls()
        {

            _redirectUrlsHandlers = new Dictionary<Func<string, AnalyticsLinkAction, bool>, Func<string, bool>>
            {
                {
                    (url, action) => url.EndsWith("signupComplete.htm", StringComparison.InvariantCultureIgnoreCase) && action == AnalyticsLinkAction.Success,
                    (url) => //user click on complete...
                    {
                        // Pops this page first, then opens the app config settings sheet without
                        // awaiting it.
                        PopWithError();
                        _ = NavigationService.PushFormSheetAsync<AppConfigSettingsPage, AppConfigSettingsViewModel>();
                        return true;
                    }
                },
                {
                    (url, action) => url.EndsWith("createacct_ajax.htm", StringComparison.InvariantCultureIgnoreCase) && action == AnalyticsLinkAction.Accessed  && _isInClubAssistanceJoin,
                    (url) => //user click on create account with join flow in a screen generated from iOS (and not the website), App will be opened and CA will be refreshed.
                    {
                        // The pop and refresh are queued on the main thread, so the handler
                        // returns true before either has happened.
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            PopWithError();
                            UserManager.Instance.ForceRefreshBffUserBasicDetails();
                        });
                        return true;
                    }
                },
                {
                    (url, action) => url.EndsWith("changePlan", StringComparison.InvariantCultureIgnoreCase),
                    (url) =>
                    {
                        // Outside the join flow the link-membership preview is pushed without
                        // awaiting; inside it, the migration user is returned to the top bar if
                        // one is present.
                        if(!_isInClubAssistanceJoin) NavigationService.PushAsync<LORVINOR.Forms.DX.LinkMembership.Views.DXLinkMembershipPreviewPage, LORVINOR.Forms.DX.LinkMembership.ViewModels.DXLinkMembershipPreviewViewModel>();
                        else NavigationService.ReturnMigrationUserToTopBarIfPresent();
                        return true;
                    }
                },
                {
                    (url, action) => url.Contains("myMagentaData.html", StringComparison.InvariantCultureIgnoreCase),
                    (url) =>
                    {
                        //Home page
                        NavigationService.PopNavigationStackAsync();
                        return true;
                    }
                },
                {
                    (url, action) => url.Contains("pushToApp", StringComparison.InvariantCultureIgnoreCase),
                    (url) =>
                    {
                        // A pushToApp/payment_iap path marks an in-app-purchase return, which in
                        // the join flow goes to the top bar or home instead of PopWithError.
                        var wasIAP = false;
                        if (url.Contains("pushToApp/payment_iap", StringComparison.InvariantCultureIgnoreCase))
                            wasIAP = true;

                        // Navigation happens only in the refresh callback, but true is returned
                        // right away, so the loop stops without waiting for the refresh.
                        _userManager.ForceRefreshBffUserBasicDetails(result =>
                        {
                            if (_isInClubAssistanceJoin)
                            {
                                if (wasIAP)
                                {
                                    NavigationService.ReturnToTopBarOrHome();
                                    return;
                                }
                                PopWithError();
                            }
                            else
                            {
                                NavigationService.PopNavigationStackAsync();
                            }
                        });
                        
                        return true;
                    }
                },
                {
                    (url, action) => url.Contains("authcode=", StringComparison.InvariantCultureIgnoreCase),
                    (url) =>
                    {
                        // Fire-and-forget: the auth code is handled asynchronously, and exceptions
                        // stay on the discarded task instead of reaching Handle_Navigated's catch.
                        _ = HandleStripeAuthCodeAsync(url);
                        return true;
                    }
                },
                {
                    (url, action) => url.Contains(_stripeOAuthConfig.SignInPageUrl, StringComparison.InvariantCultureIgnoreCase),
                    (url) =>
                    {
                        // Stores the visited sign-in URL with the config manager and leaves the
                        // view on it.
                        _stripeConfigManager.SetStripeSignInUrl(url);
                        return true;
                    }
                }
            };
        }

        /// <summary>
        /// Outside the join flow the URL comes from the page. Inside it, an empty initial URL or a
        /// set RefreshUserData flag falls back to MagentaConstant.JoinUrl. For example,
        /// RefreshUserData true with a non-empty initial URL still yields the constant.
        /// </summary>
        private void SetJoinUrl(string initialJoinUrl)
        {

            if (!_isInClubAssistanceJoin)
            {
                JoinURL = _webCheckoutPage.JoinURL;
            }
            else
            {
                if (string.IsNullOrEmpty(initialJoinUrl) || _userManager.RefreshUserData)
                {
                    JoinURL = MagentaConstant.JoinUrl;
                }
                else
                {
                    JoinURL = initialJoinUrl;
                }
            }
        }

        public string JoinURL
        {
            set
            {
                _joinUrl = value;
            }
        }

        public string AccessToken
        {
            set
            {
                _accessToken = value;
            }
        }

        public string WebViewSource
        {
            get => _webViewSource;
            set
            {
                _webViewSource = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Set true when content loads or a non-suppressed URL is reached, and false while a
        /// suppressed or redirect URL is handled.
        /// </summary>
        public bool IsVisible
        {
            set
            {
                _isVisible = value;
                OnPropertyChanged();
            }
        }

        #region UrlsToSuppress

        /// <summary>
        /// A navigation whose URL contains any entry, or matches an entry through the connect-URL
        /// prefix rule in Handle_Navigated, hides the web view instead of showing it.
        /// </summary>
        public List<string> UrlsToSuppress { get; }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Pops on the main thread and, only when showError is true, shows the alert after the pop
        /// completes; callers return before either happens.
        /// </summary>
        public void PopWithError(bool showError = false)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await NavigationService.PopNavigationStackAsync();

                if (showError)
                {
                    _dialogService.ShowAlertDialog(
                        title: StringResources.IndividualPlanNotFound,
                        message:StringResources.AccountLinkingSomethingWrongError,
                        ok: StringResources.OK
                    );
                }
            });

        }

        /// <summary>
        /// Hands the failing URL to the user manager's force-update check without awaiting the
        /// result.
        /// </summary>
        public void Handle_Error(string url)
        {
            _ = _userManager.CheckIfUrlSchemeRequiresForceUpdate(url);
        }

        internal void Handle_ContentLoaded(object a, string url)
        {
            IsVisible = true;
        }

        /// <summary>
        /// Raised for each navigation: shows ordinary pages, hides the join page itself, and routes
        /// any other suppressed URL through the redirect table.
        /// </summary>
        internal void Handle_Navigated(object a, string uri)
        {
            try
            {
                // Loaded before the checks, because both the prefix rule below and the sign-in
                // predicate read _stripeOAuthConfig.
                InitStripeOAuthConfig();

                // Only entries that start with StripeConnectUrl take part, compared without their
                // query. If the connect URL is A and an entry is A/authorize?id=1, a navigation to
                // A/authorize?state=2 matches on A/authorize even though the full entry is not
                // contained in it.
                var isMatchCase = UrlsToSuppress.Where(u =>
                        !string.IsNullOrEmpty(u) && _stripeOAuthConfig?.StripeConnectUrl is { } connectUrl && u.StartsWith(connectUrl, StringComparison.OrdinalIgnoreCase))
                    .Any(u => uri.StartsWith(u.Split('?')[0], StringComparison.OrdinalIgnoreCase));
                // Besides the prefix rule, a URI containing any suppressed entry as a plain
                // substring also counts.
                var shouldContinue = isMatchCase || UrlsToSuppress.Any(uri.Contains);

                if (!shouldContinue)
                {
                    IsVisible = true;
                }
                //if it's in the web checkout page (constant) load the progress bar.
                //else is in a flow that is redirecting to Android/iOS and the page should be clean.
                else if (uri.Contains(MagentaConstant.JoinUrl.Split(new[] { '?' }).FirstOrDefault(), StringComparison.InvariantCultureIgnoreCase))
                {
                    IsVisible = false;
                }
                else
                {
                    IsVisible = false;

                    // Only reached for suppressed URLs that are not the join page.
                    if (_redirectUrlsHandlers != null && _redirectUrlsHandlers.Any())
                    {
                        foreach (var redirectUrlHandler in _redirectUrlsHandlers)
                        {
                            // Every predicate receives AnalyticsLinkAction.Accessed here, so the
                            // signupComplete entry, which requires Success, cannot match through
                            // this call.
                            if (redirectUrlHandler.Key.Invoke(uri, AnalyticsLinkAction.Accessed))
                            {
                                // Each handler in the table returns true, so at most one runs per
                                // navigation, namely the first match in the dictionary's
                                // enumeration.
                                if(redirectUrlHandler.Value.Invoke(uri))
                                {
                                    break;
                                }                                
                            }
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Failures in config loading, predicates or handlers are logged instead of being
                // thrown to the caller.
                AppLogger.CrashLogger?.CaughtException(ex);
            }
        }

        private void InitStripeOAuthConfig()
        {
            // ??= loads the config only once; a null result is retried on the next navigation.
            _stripeOAuthConfig ??= _stripeConfigManager.GetStripeOAuthConfig(out _);
        }

        private void HandleOpenUrlResult(Task<(bool, Page)> t)
        {
        }

        /// <summary>
        /// Acts only when the copy-link footer is chosen; any other choice or a dismissal does
        /// nothing. As async void, it cannot be awaited by callers.
        /// </summary>
        private async void ShowDoNotChangeDataActionSheet()
        {

            var dialogResult = await _dialogService.ShowActionSheetAsync(StringResources.DoNotChangeData, null, _dialogService.ActionSheetFooterCopyLink);

            if (dialogResult == _dialogService.ActionSheetFooterCopyLink)
            {
                await _userManager.ForceRefreshBffUserBasicDetails(result =>
                {
                    // A successful refresh where the first hardware entry is missing or not signed
                    // up pops and then pushes the link-membership preview. Any other outcome,
                    // including a null or failed result, only pops.
                    if (result != null && result.Success && UserManager.Instance.CurrentUser.Hardware_Details?.FirstOrDefault()?.IsUserSignedUp != true)
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            PopWithError();
                            await NavigationService.PushAsync<LORVINOR.Forms.DX.LinkMembership.Views.DXLinkMembershipPreviewPage, LORVINOR.Forms.DX.LinkMembership.ViewModels.DXLinkMembershipPreviewViewModel>();
                        });
                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await NavigationService.PopNavigationStackAsync();
                        });
                    }
                });
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries a join URL and a digital-member flag in public fields that callers set directly.
    /// </summary>
    public class WebCheckoutParams
    {
        public string JoinURL;
        public bool JoinToDigitalMember;
        public WebCheckoutParams() { }
    }
}
