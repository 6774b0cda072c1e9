namespace LORVINOR.iOS.Services.Salesforce;

public partial class SalesforceService
{
	/// <summary>
	/// The one marketing service, created when this is first read; the app's services hand it out.
	/// </summary>
	public static ISalesforceService Instance => (ISalesforceService)instance;
}
