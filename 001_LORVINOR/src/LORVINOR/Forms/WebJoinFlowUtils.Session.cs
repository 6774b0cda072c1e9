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
    /// The handler the checkout's configuration registers for the page's "app:" addresses.
    /// </summary>
    public class WebScheme : NSObject, IWKUrlSchemeHandler
    {
    }
}
