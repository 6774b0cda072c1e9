/*
 * For a logged-in user, opens the membership upgrade flow for bundle pages. The bool Execute
 * resolves navigation and delegates to the overload without a completion source, always returning
 * true. When the BlackCardPerks feature status is on, the link goes to the membership upgrade
 * handler. Otherwise an upgrade popup opens, with an entry point from the "source" parameter.
 */
using System;
using System.Threading.Tasks;
using LORVINOR.Core;
using LORVINOR.Forms.Upgrade;

namespace LORVINOR.Forms;

public partial class UpgradeBundlesMembershipLinkHandler : BaseLinkHandler
{
    private readonly IUserManager _userManager;
    private readonly IMembershipUpgradeHandler _membershipUpgradeHandler;
    private readonly IFeatureAvailability _featureAvailability;
    public override IntentTypes Type => IntentTypes.UpgradeBundlePages;

    public override async Task<bool> Execute(IConnectionService service, LinkIntent data)
    {
        var navigationService = await service.GetService<INavigationService>();
        await Execute(navigationService, data);
        return true;
    }

    public override async Task Execute(INavigationService service, LinkIntent data, TaskCompletionSource<bool> completion = null)
    {
        if (!await OnlyIfLoggedIn(service))
        {
            if (_featureAvailability.BlackCardPerks.Status)
                await _membershipUpgradeHandler.OnAppDeeplinkAsync(data, completion);
            else
            {
                // Params {"source":"banner"} gives "banner"; missing Params or a missing key gives
                // "click".
                string urlSourceBackUp = data.Params != null && data.Params.TryGetValue("source", out var source)
                ? source
                : "click";
                await service.GoTo<UpgradeVM, UpgradePopUpParams>(new UpgradePopUpParams(PopupUpgradeData.GetForUpgradeBannerElite(data, entryPoint: urlSourceBackUp)));
            }
        }

        // The completion is set even when OnlyIfLoggedIn reported true and nothing was opened.
        completion?.SetResult(true);
    }
}
