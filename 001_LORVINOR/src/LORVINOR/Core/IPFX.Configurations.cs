/*
 * Collects the subscription configuration for every SubscriptionProductType by asking the mobile
 * service once per type, in enum order, one request after another.
 */
using LORVINOR.Core.Constants;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The subscription configuration of every product; an error when one can't be read.
        /// </summary>
        Task<PFXResult<List<SubscriptionConfiguration>>> GetConfigurations();
    }

    public partial class PFX
    {
        public async Task<PFXResult<List<SubscriptionConfiguration>>> GetConfigurations()
        {
            var configurations = new List<SubscriptionConfiguration>();
            foreach (var productType in Enum.GetValues<SubscriptionProductType>())
            {
                var response = await MobileService.GetSubscriptionConfiguration(productType);
                // Stops at the first type without a value and returns Error with the
                // configurations gathered so far, so a failure on the third type still hands back
                // the first two.
                if (!response.HasValue)
                    return new(PFXResult.Error, configurations);
                configurations.Add(response.Response);
            }
            return new(PFXResult.Ok, configurations);
        }
    }
}
