using LORVINOR.Core;
using LORVINOR.Core.Controllers.CountrySpecific;

namespace BradeNor.Services.DeepLinks
{
    public partial class BillingTabLinkHandler
    {
        public override IntentTypes Type => IntentTypes.BillingTab;

        /// <summary>
        /// A signed-in member's billing, whatever their club's point of sale; a visitor's link is not for them.
        /// </summary>
        protected override async Task<bool> OnHandleLink(LinkIntent data, PosSystem? posSystem)
        {
            if (await OnlyIfLoggedIn(NavigationService))
                return false;
            await Process(data.Url);
            return true;
        }
    }
}
