/*
 * Reuses the black card perks handling for the UpgradePFPlusPages intent type.
 */
using System;
using LORVINOR.Core;

namespace LORVINOR.Forms;

public class UpgradePFPlusBundlesMembershipLinkHandler : PFBlackCardPerksLinkHandler
{
	public override IntentTypes Type => IntentTypes.UpgradePFPlusPages;
}
