/*
 * Handles the billing-tab deep link by resetting navigation to the billing tab, without animation
 * and with an attention icon, then logging the result.
 */
using LORVINOR.Core.Constants;
using BradeNor.Services.DeepLinks.LinkHandlers;

namespace BradeNor.Services.DeepLinks
{
    public partial class BillingTabLinkHandler : BaseCountrySpecificLinkHandler
    {
        protected override async Task Process(string url)
        {
            var result = await NavigationHelper.GoToBillingTab(clearRoot: true, animated: false, withAttentionIcon: true);
            // The analytics task is discarded, so Process completes without waiting for logging.
            _ = LogAnalytics(result);
        }
    }
}
