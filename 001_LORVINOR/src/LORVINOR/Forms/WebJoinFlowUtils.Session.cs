using Foundation;
using MonkeyCache;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService.PaymentSession;
using WebKit;

namespace LORVINOR.Forms
{
    public static partial class WebJoinFlowUtils
    {
        const string DeviceFlowInitiated = nameof(DeviceFlowInitiated);

        /// <summary>
        /// The checkout last started with the member site; an empty one when none is cached.
        /// </summary>
        static PaymentSession GetPaymentSession() => Barrel.Current.Get<PaymentSession>(StaticRepository.PaymentSession) ?? new PaymentSession();

        /// <summary>
        /// Keeps on the device which member started the join flow from it.
        /// </summary>
        static void setDeviceFlowInitiated(string uuid) => Preferences.Set(DeviceFlowInitiated, uuid);

        /// <summary>
        /// The referral code the member applied, when one of the codes matched it; else the first code.
        /// </summary>
        static string SelectPromoCode(string appliedCode, List<string> promoCodes) =>
            string.IsNullOrEmpty(appliedCode) ? promoCodes.FirstOrDefault() : appliedCode;
    }

    /// <summary>
    /// The checkout page's "app:" addresses: the app opens what they name, as it opens its own links.
    /// </summary>
    public class WebScheme : NSObject, IWKUrlSchemeHandler
    {
        [Export("webView:startURLSchemeTask:")]
        public void StartUrlSchemeTask(WKWebView webView, IWKUrlSchemeTask urlSchemeTask)
        {
            BranchHelpers.ProcessLinkIntentForNativeNavigation(new LinkIntent(urlSchemeTask.Request.Url.AbsoluteString, null));
            urlSchemeTask.DidFinish();
        }

        [Export("webView:stopURLSchemeTask:")]
        public void StopUrlSchemeTask(WKWebView webView, IWKUrlSchemeTask urlSchemeTask)
        {
        }
    }
}
