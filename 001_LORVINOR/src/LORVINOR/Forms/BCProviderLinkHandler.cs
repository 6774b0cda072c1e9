using LORVINOR.Core;
using BradeNor;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms;

/// <summary>
/// A guest service provider's link. A signed-in member whose plan has guest passes sees them over the app; anyone
/// else is a guest: their invitation is recorded and the link's web page opens.
/// </summary>
public class BCProviderLinkHandler(IAuthService authService, IBlackCardGuestManager bcgManager, IDeviceService deviceService,
    IFeatureAvailability featureAvailability, IUserManager userManager)
    : BaseLinkHandler(MauiProgram.Services.GetRequiredService<INavigationService>(), authService, null)
{
    public override IntentTypes Type => IntentTypes.BC_GUEST_PROVIDER_SERVICE;

    protected override async Task<bool> OnHandleLink(LinkIntent data)
    {
        if (userManager.IsLoggedIn && featureAvailability.IsIncluded("GuestPass"))
        {
            MainThread.BeginInvokeOnMainThread(bcgManager.OpenBCGInfoPopup);
            return true;
        }
        bcgManager.SaveBCGInvitationTimestamp();
        return await OpenLinkAddress(deviceService, data);
    }
}
