using Serilog;

namespace LORVINOR.Core.Mocks
{
    /// <summary>
    /// A marketing service of its own for the debug pages: its in-app messages are only logged.
    /// </summary>
    public class SalesforceServiceMock : ISalesforceService
    {
        public event EventHandler<AppInboxStateChangedEventArgs> AppInboxStateChanged;

        public void ShowInAppMessage()
        {
            Log.Information("Marketing service mock: in-app message asked for");
            AppInboxStateChanged?.Invoke(this, new AppInboxStateChangedEventArgs(false));
        }

        /// <summary>
        /// The mock's contact holds the same keytag as the marketing service's.
        /// </summary>
        public Task<LORVINOR.Core.Constants.PFXResult<KeytagContent>> GetKeytagForUser() => MarketingContactKeytag.GetKeytag();

        public Task<LORVINOR.Core.Constants.PFXResult<KeytagAddOns>> GetKeytagForAddOns() => MarketingContactKeytag.GetAddOns();
    }
}
