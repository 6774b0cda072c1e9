using LORVINOR.Core;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms;

/// <summary>
/// The upsell link of the plus plans: a signed-in member gets its web page once; the store keeps that they did.
/// </summary>
public class PFPlusLinkHandler(IAuthService authService, IDeviceService deviceService, IKVPStoreService kvpStoreService, IUserManager userManager)
    : BaseLinkHandler(MauiProgram.Services.GetRequiredService<INavigationService>(), authService, null)
{
    const string UpsellShownKey = "PlusEnabledUpsellShown";

    public override IntentTypes Type => IntentTypes.PLUS_ENABLED_UPSELL;

    protected override async Task<bool> OnHandleLink(LinkIntent data)
    {
        if (!userManager.IsLoggedIn || kvpStoreService.GetValue<bool>(UpsellShownKey) || !await OpenLinkAddress(deviceService, data))
            return false;
        kvpStoreService.SetValue(UpsellShownKey, true);
        return true;
    }
}
