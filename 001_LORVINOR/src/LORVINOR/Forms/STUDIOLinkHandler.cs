using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms;

/// <summary>
/// The studio upgrade link: a signed-in member who may redeem their club's day pass sees it; another gets the link's
/// web page.
/// </summary>
public class STUDIOLinkHandler(IAuthService authService, IDayPassCheckerService dayPassCheckerService, IDeviceService deviceService,
    IFeatureAvailability featureAvailability, IUserManager userManager, IUserLocationService userLocationService)
    : BaseLinkHandler(MauiProgram.Services.GetRequiredService<INavigationService>(), authService, userLocationService)
{
    public override IntentTypes Type => IntentTypes.STUDIO_UPGRADE;

    protected override async Task<bool> OnHandleLink(LinkIntent data)
    {
        if (!userManager.IsLoggedIn)
            return false;
        return dayPassCheckerService.IsDayPassRedeemEnabled
            ? await OpenPageOf(IntentTypes.DayPass)
            : await OpenLinkAddress(deviceService, data);
    }
}
