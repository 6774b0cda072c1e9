/*
 * Takes the upgrade handler, the feature availability and the user manager the link handler works
 * with, and keeps each in its field.
 */
using LORVINOR.Core;
using LORVINOR.Forms.Upgrade;

namespace LORVINOR.Forms;

public partial class DigitalMembershipLinkHandler
{
    public DigitalMembershipLinkHandler(IMembershipUpgradeHandler membershipUpgradeHandler, IFeatureAvailability featureAvailability, IUserManager userManager)
    {
        _membershipUpgradeHandler = membershipUpgradeHandler;
        _featureAvailability = featureAvailability;
        _userManager = userManager;
    }
}
