using LORVINOR.Models.DTO.PFX.MobileService;
using Serilog;

namespace LORVINOR.Core.Services.Upgrade
{
    /// <summary>
    /// Upgrades the member's plan to the offer they are reviewing.
    /// </summary>
    public interface IUpgradeService
    {
        /// <summary>
        /// The offer the member reviews; UpgradeUser upgrades to it.
        /// </summary>
        SubscriptionOffer Offer { get; set; }

        /// <summary>
        /// Answers whether the backend changed the plan; the member's details are downloaded anew when it did.
        /// </summary>
        Task<bool> UpgradeUser(string redirectUrl);
    }

    public class UpgradeService(IMobileService mobileService, IUserManager userManager) : IUpgradeService
    {
        public SubscriptionOffer Offer { get; set; }

        public async Task<bool> UpgradeUser(string redirectUrl)
        {
            if (Offer is null)
                return false;
            var response = await mobileService.UpgradeMembershipAsync(Offer.ProductId, redirectUrl);
            if (!response.Ok)
            {
                Log.Warning("Upgrading to {Plan} failed: {Message}", Offer.ProductId, response.ExtendedData);
                return false;
            }
            Offer = null;
            await userManager.DownloadUserDetails();
            return true;
        }
    }
}
