using LORVINOR.Core;

namespace LORVINOR
{
    /// <summary>
    /// The marketing service (the marketing SDK's push, inbox and in-app messages), as the app's services resolve it.
    /// </summary>
    public interface ISalesforceService
    {
        /// <summary>
        /// Raised when the marketing inbox's messages change.
        /// </summary>
        event EventHandler<AppInboxStateChangedEventArgs> AppInboxStateChanged;

        /// <summary>
        /// Shows the marketing inbox's messages.
        /// </summary>
        void ShowInAppMessage();

        /// <summary>
        /// The keytag of the user signed in for the debug pages, as the marketing contact holds it.
        /// </summary>
        Task<LORVINOR.Core.Constants.PFXResult<KeytagContent>> GetKeytagForUser();

        /// <summary>
        /// The add-ons on that user's keytag: their plans.
        /// </summary>
        Task<LORVINOR.Core.Constants.PFXResult<KeytagAddOns>> GetKeytagForAddOns();
    }

    public class KeytagContent
    {
        public string Content { get; set; }
    }

    public class KeytagAddOns
    {
        public List<KeytagAddOn> AddOns { get; set; } = [];
    }

    public record KeytagAddOn(string Name);

    /// <summary>
    /// What the marketing contact of the user signed in for the debug pages holds of their keytag.
    /// </summary>
    public static class MarketingContactKeytag
    {
        record KeytagView(string Keytag, List<string> MembershipTypeList);

        public static async Task<LORVINOR.Core.Constants.PFXResult<KeytagContent>> GetKeytag()
        {
            var keytag = await LORVINOR.Core.Services.API.AuthenticationApiService.GetAsync<KeytagView>("keytag");
            return new(keytag.Result, keytag.Value is null ? null : new KeytagContent { Content = keytag.Value.Keytag });
        }

        public static async Task<LORVINOR.Core.Constants.PFXResult<KeytagAddOns>> GetAddOns()
        {
            var keytag = await LORVINOR.Core.Services.API.AuthenticationApiService.GetAsync<KeytagView>("keytag");
            return new(keytag.Result, keytag.Value is null ? null : new KeytagAddOns { AddOns = keytag.Value.MembershipTypeList.Select(name => new KeytagAddOn(name)).ToList() });
        }
    }
}
