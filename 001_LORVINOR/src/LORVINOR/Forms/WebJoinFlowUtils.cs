/*
 * Builds the iOS WKWebViewConfiguration for web checkout. It reads the embedded WebCheckout.html
 * script and fills its {@REPLACE_...} placeholders with the access token, the user id or join-flow
 * data, analytics JSON and flags, then injects the script at document end. In the join flow it
 * also fetches the user's details, chooses a promo code and starts a checkout payment session,
 * caching that session for a day and setting userManager.RefreshUserData. GetPromoCode gathers
 * candidate codes, and RedeemReferralCodeRequest keeps the one matching the stored applied
 * referral code, clearing that stored code when none matches.
 */
using System.Web;
using Foundation;
using MonkeyCache;
using Newtonsoft.Json.Linq;
using LORVINOR.Models;
using WebKit;
using LORVINOR.Core.Services;
using BradeNor;
using LORVINOR.Core.Models;
using LORVINOR.Models.DTO.PFX.MobileService.PaymentSession;
using LORVINOR.Utilities;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models.DTO.PFX.MobileService.StripeDirect;
using LORVINOR.Core;

namespace LORVINOR.Forms
{
    public static partial class WebJoinFlowUtils
    {
        #region Constants

        /// <summary>
        /// Manifest resource name; if no resource has exactly this name, the lookup yields null and
        /// the builder returns null.
        /// </summary>
        private const string WebCheckoutHtml = "WebCheckout.html";

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when the resource is missing or, in the join flow, when no payment session
        /// was initiated. The stream is disposed in finally on every path, including exceptions.
        /// </summary>
        public static async ValueTask<WKWebViewConfiguration> GetWebCheckoutConfigurationAsync(IUserManager userManager, string joinUrl,
            string accessToken, bool isInClubAssistanceJoin, string promoCode, IAppConfiguration appConfiguration, IStripeConfigManager stripeConfigManager)
        {
            Stream stream = null;
            try
            {
                stream = typeof(WebCheckoutViewModel).Assembly.GetManifestResourceStream(WebCheckoutHtml);
                if (stream is null)
                    return null;

                var streamReader = new StreamReader(stream);
                // Every Replace is a literal substitution, so a placeholder absent from the file
                // leaves the script unchanged.
                var injectionScript = (await streamReader.ReadToEndAsync()).Replace("{@REPLACE_ACCESS_TOKEN}", accessToken);
                if (isInClubAssistanceJoin)
                {
                    var queryParameters = new Dictionary<string, string>();
                    var getBffDetailsResponse = await CustomerApiService.GetBffUserByUuid(UserManager.Instance.CurrentUser.UUID);
                    var uuid = getBffDetailsResponse.IsSuccessful ? getBffDetailsResponse.ResponseResult : null;
                    // Id priority: the stored MagentaUserStored, then the fetched uuid, then the
                    // current user's UUID.
                    var magentaUserId = StaticRepository.MagentaUserStored ?? uuid?.Uuid ?? UserManager.Instance.CurrentUser.UUID;
                    // The fetched cart promo code is used only when GetPromoCode returns null.
                    var promoCodeResponse = getBffDetailsResponse.IsSuccessful ? getBffDetailsResponse.ResponseResult.CartDetails.CartPromoCode : null;
                    var currentPromoCode = await GetPromoCode(isInClubAssistanceJoin, "join_application", promoCode, stripeConfigManager) ?? promoCodeResponse;
                    setDeviceFlowInitiated(UserManager.Instance.CurrentUser.UUID);
                    // The session is requested for magentaUserId, which may differ from the UUID
                    // passed to setDeviceFlowInitiated just above.
                    var paymentSessionResponse = await CustomerApiService.InitiateCheckout(magentaUserId);
                    var paymentSession = paymentSessionResponse.IsSuccessful ? paymentSessionResponse.ResponseResult : null;

                    // Cached for one day even when null, and RefreshUserData is set before the
                    // null check; SetJoinUrl checks that flag to choose the constant join URL.
                    Barrel.Current.Add<PaymentSession>(StaticRepository.PaymentSession, paymentSession, TimeSpan.FromDays(1));
                    userManager.RefreshUserData = true;

                    if (paymentSession is null)
                        return null;

                    var clainAccountToken = paymentSession.MagentaToken;
                    queryParameters.Add("userId", magentaUserId);
                    if (clainAccountToken is not null)
                    {
                        queryParameters.Add("customToken", clainAccountToken);
                    }
                    if (currentPromoCode is not null)
                    {
                        queryParameters.Add("promoCode", currentPromoCode);
                    }
                    queryParameters.Add("v3endpoint", "true");
                    queryParameters.Add("flowSelection", "TCTA");
                    queryParameters.Add("platform", DeviceInfo.Platform.ToString());

                    foreach (var extraParams in MagentaConstant.ExtraParams)
                    {
                        var value = Preferences.Get(extraParams, null);
                        if (value is not null)
                        {
                            queryParameters.Add(extraParams, value);
                        }
                    }
                }
                else
                {
                    injectionScript = injectionScript.Replace("{@REPLACE_USER_ID}", UserManager.Instance.CurrentUser.UUID);
                }

                // No dispatch token while awaiting payment-session initiation; otherwise the
                // cached session's MagentaToken, or empty when it has none.
                var userDispatchToken = StaticRepository.MigrationStep == MigrationStep.AwaitingPaymentSessionInitiated
                    ? string.Empty
                    : GetPaymentSession().MagentaToken ?? string.Empty;
                var analyticsProperties = new AnalyticsProperties();
                // new Uri throws on a relative or malformed joinUrl; finally still disposes the
                // stream.
                Uri uriToLoad = new Uri(joinUrl);

                analyticsProperties.Uri = uriToLoad;
                var analyticsData = CommonUtilities.GetAnalyticsCommonData(analyticsProperties);
                analyticsData.UserDispatchToken = userDispatchToken;

                // The Tableau placeholder is filled only when the redesigned join flow is off;
                // otherwise it stays in the script as written.
                if (!appConfiguration.EnableRedesignedJoinFlow)
                    injectionScript = injectionScript.Replace("{@REPLACE_TABLEAU_JS}", UrlConstant.TableauJsLib);

                injectionScript = injectionScript.Replace("{@REPLACE_OMNITURE_JS}", $"{UrlConstant.MyTalvoZoWeb}/s_code_new_IOCC.js");
                // Analytics data becomes JSON, or the literal {} when none is returned.
                injectionScript = injectionScript.Replace("{@REPLACE_ANALYTICS}", analyticsData is not null
                    ? JsonHelper.SerializeObject(analyticsData.ToJsonObject())
                    : "{}");
                var setBetaWebCheckout = UserManager.Instance.IsBetaWebCheckout;
                // "true" in the join flow or for beta web checkout users, otherwise "false".
                var stringToExpose = isInClubAssistanceJoin ? "true" : setBetaWebCheckout ? "true" : "false";
                injectionScript = injectionScript.Replace("{@REPLACE_B2B}", stringToExpose);

                var webConfiguration = new WKWebViewConfiguration
                {
                    SuppressesIncrementalRendering = true,
                    AllowsAirPlayForMediaPlayback = true,
                    MediaTypesRequiringUserActionForPlayback = WKAudiovisualMediaTypes.Video,
                    AllowsInlineMediaPlayback = true
                };

                webConfiguration.Preferences.JavaScriptEnabled = true;
                webConfiguration.Preferences.JavaScriptCanOpenWindowsAutomatically = true;
                webConfiguration.Preferences.ElementFullscreenEnabled = true;
                // The false argument means the script is injected into every frame, not only the
                // main one.
                webConfiguration.UserContentController.AddUserScript(
                    new WKUserScript(new NSString(injectionScript), WKUserScriptInjectionTime.AtDocumentEnd, false));

                webConfiguration.Preferences.FraudulentWebsiteWarningEnabled = true;
                webConfiguration.Preferences.MinimumFontSize = 11;
                webConfiguration.Preferences.TextInteractionEnabled = true;
                // Enables clipboard access for scripts through key-value coding under that key
                // name.
                webConfiguration.Preferences.SetValueForKey(NSNumber.FromBoolean(true),
                    new NSString("javaScriptCanAccessClipboard"));
                // Requests using the app: scheme are handed to WebScheme instead of the network.
                webConfiguration.SetUrlSchemeHandler(new WebScheme(), "app");

                return webConfiguration;
            }
            finally
            {
                stream?.Dispose();
            }
        }

        /// <summary>
        /// Candidates in order: the saved MagentaConstant.PromoCode preference, the OAuth config's
        /// first cart line item coupon id, then PromoCodeUtility's code. Empty or null entries are
        /// dropped before matching.
        /// </summary>
        private static async ValueTask<string?> GetPromoCode(bool isInClubAssistanceJoin, string joinUrl,
            string promoCode, IStripeConfigManager stripeConfigManager)
        {
            var promo = PromoCodeUtility.GetPromoCode(joinUrl, isInClubAssistanceJoin);

            var promoCodes = new List<string?>
            {
                Preferences.Get(MagentaConstant.PromoCode, string.Empty),
                stripeConfigManager.GetStripeOAuthConfig(out _)?.CartLineItems?.FirstOrDefault()?.Coupon?.Id,
                promo
            }.Where(c => !string.IsNullOrEmpty(c)).ToList();

            var appliedCode = RedeemReferralCodeRequest(promoCodes);
            // When no candidates remain, or selection yields null, the caller's promoCode is used.
            return appliedCode ?? promoCode;
        }

        public static string RedeemReferralCodeRequest(List<string?> promoCodes)
        {
            var appliedCode = string.Empty;

            foreach (var code in promoCodes)
            {
                // Compares the URL-decoded last '/' segment with the applied referral code, so
                // a/b/AB%2DC matches AB-C. When several candidates match, the last one wins.
                var agentCode = code is not null && code.Split('/').LastOrDefault() is string decodedCode ? HttpUtility.UrlDecode(decodedCode) : code;
                if (agentCode == StaticRepository.AppliedReferralCode)
                {
                    appliedCode = code;
                }
            }

            // When candidates exist but none matches, the stored referral code is cleared.
            if (promoCodes.Any() && string.IsNullOrEmpty(appliedCode))
            {
                StaticRepository.AppliedReferralCode = null;
            }

            // Null when there are no candidates; otherwise SelectPromoCode receives the match,
            // which is empty when none matched.
            return promoCodes.Any() ? SelectPromoCode(appliedCode, promoCodes) : null;
        }

        #endregion
    }
}
