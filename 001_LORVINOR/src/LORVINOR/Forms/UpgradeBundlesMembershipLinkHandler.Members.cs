/*
 * Builds the upgrade bundles link handler by resolving its upgrade handler, user manager and
 * feature availability from the app's services; GetRequiredService throws when any is missing.
 */
using LORVINOR.Core;
using LORVINOR.Forms.Upgrade;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms;

public partial class UpgradeBundlesMembershipLinkHandler
{
    public UpgradeBundlesMembershipLinkHandler()
    {
        _membershipUpgradeHandler = MauiProgram.Services.GetRequiredService<IMembershipUpgradeHandler>();
        _userManager = MauiProgram.Services.GetRequiredService<IUserManager>();
        _featureAvailability = MauiProgram.Services.GetRequiredService<IFeatureAvailability>();
    }
}
