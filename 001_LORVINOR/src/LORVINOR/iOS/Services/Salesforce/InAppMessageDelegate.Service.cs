namespace LORVINOR.iOS.Services.Salesforce
{
    public partial class InAppMessageDelegate
    {
        /// <summary>
        /// The marketing service whose in-app messages the SDK shows; held so that it lives as long as the delegates.
        /// </summary>
        private static SalesforceService salesforceService;

        private SalesforceService sfService;
    }
}
