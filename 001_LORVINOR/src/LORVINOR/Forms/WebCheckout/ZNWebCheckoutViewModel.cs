/*
 * Prepares checkout URLs before they are opened. When no native link is being opened, the URL
 * contains the payment initiation link and the selected page is become-a-member or upgrade, a
 * missing question mark is appended; every URL then goes to OpenUrl.
 */
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;

namespace LORVINOR.Forms.WebCheckout
{
    public partial class ZNWebCheckoutViewModel : ViewModelBase
    {
        private const string QuotationMarkQueryParameter = "?";
        private readonly BffPosUserCreateResponse _posUser;
        private readonly string _ZNFallbackRegex;
        private readonly string _ZNLinksRegex;
        private string _ignoreAlertsRegex;
        private readonly string _joinUrl;

        public string IgnoreAlertsRegex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _ignoreAlertsRegex = value;
        }
        public string JoinUrl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FormatAndOpenUrl(string url)
        {
            if (!IsOpeningNativeLink &&
                url.Contains(PaymentInitiationPageLink) &&
                SelectedCmsPage.PageTitle is NavigationTiles.BecomeAMember or NavigationTiles.UpgradeMe)
            {
                // Example: ".../pay" becomes ".../pay?", while ".../pay?plan=1" is left as it is,
                // since a "?" anywhere in the URL counts.
                if (!url.Contains($"{QuotationMarkQueryParameter}"))
                {
                    url += QuotationMarkQueryParameter;
                }
            }

            OpenUrl(url);
        }
    }
}
