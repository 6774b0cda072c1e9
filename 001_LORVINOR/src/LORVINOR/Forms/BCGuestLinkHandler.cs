using LORVINOR.Core;
using LORVINOR.Core.Purchase;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms;

/// <summary>
/// A Black Card guest's self-service link. A member whose plan has guest passes sees them; another member gets the
/// link's web page. A visitor is sent to join, the link kept until they are signed in and the Black Card purchase it
/// asks for noted in the purchase flow.
/// </summary>
public class BCGuestLinkHandler(IAuthService authService, PurchaseFlow purchaseFlow, IOnboardRouter onboardRouter,
    IDeviceService deviceService, IFeatureAvailability featureAvailability, IUserManager userManager)
    : BaseLinkHandler(MauiProgram.Services.GetRequiredService<INavigationService>(), authService, null)
{
    public override IntentTypes Type => IntentTypes.BC_GUEST_SELFSERVICE;

    protected override async Task<bool> OnHandleLink(LinkIntent data)
    {
        if (!userManager.IsLoggedIn)
        {
            purchaseFlow.StartBCPurchase(Type);
            DeferredLinkPipeline.SendToDeferredLinkPipleline(data);
            await onboardRouter.Join(AnalyticsSource.Deeplink);
            return true;
        }
        return featureAvailability.IsIncluded("GuestPass")
            ? await OpenPageOf(IntentTypes.BlackcardGuest)
            : await OpenLinkAddress(deviceService, data);
    }
}
