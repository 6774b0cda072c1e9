/*
 * Binds the PaymentInformation intent type to FFLinkHandler behaviour, with Flag returning true.
 */
using System;
using LORVINOR.Core;

namespace LORVINOR.Forms;

public class PaymentInformationLinkHandler : FFLinkHandler {
	public override bool Flag => true;

	public override IntentTypes Type => IntentTypes.PaymentInformation;
}
