using LORVINOR.Core;
using LORVINOR.Forms.Upgrade;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms;

/// <summary>
/// A Black Card trial link: a signed-in member who isn't Black Card is offered the upgrade it asks for; a visitor's
/// link waits until they are signed in.
/// </summary>
public class BCTrialLinkHandler(IPFX pfxService, IAuthService authService, IDeviceService deviceService,
    IFeatureAvailability featureAvailability, IMembershipUpgradeHandler membershipUpgradeHandler, IUserManager userManager)
    : BaseLinkHandler(MauiProgram.Services.GetRequiredService<INavigationService>(), authService, null)
{
    public override IntentTypes Type => IntentTypes.BC_TRIAL_CONSUMER_CODE;

    protected override async Task<bool> OnHandleLink(LinkIntent data)
    {
        if (!userManager.IsLoggedIn)
        {
            DeferredLinkPipeline.SendToDeferredLinkPipleline(data);
            return true;
        }
        if (userManager.CurrentUser.IsBlackCardMember(false))
            return false;
        var completion = new TaskCompletionSource<bool>();
        await membershipUpgradeHandler.OnAppDeeplinkAsync(data, completion);
        return await completion.Task;
    }
}
