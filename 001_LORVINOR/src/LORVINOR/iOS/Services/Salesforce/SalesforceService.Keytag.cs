/*
 * Both keytag methods pass the call on to MarketingContactKeytag and return its task unchanged.
 */
using LORVINOR.Core.Constants;

namespace LORVINOR.iOS.Services.Salesforce;

public partial class SalesforceService
{
	public Task<PFXResult<KeytagContent>> GetKeytagForUser() => MarketingContactKeytag.GetKeytag();

	public Task<PFXResult<KeytagAddOns>> GetKeytagForAddOns() => MarketingContactKeytag.GetAddOns();
}
