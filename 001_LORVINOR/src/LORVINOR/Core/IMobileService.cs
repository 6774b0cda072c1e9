/*
 * Defines the membership calls and implements each one as a single ApiClient request. The raw
 * response is wrapped in PFXServicesResponse, so callers check success the same way everywhere.
 * Reads use GET, the upgrade uses POST with the product id and redirect address as its body, and
 * the profile update uses PUT.
 */
using LORVINOR.Models.DTO.PFX.MobileService;
using PF.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    /// <summary>
    /// The member backend's membership calls: upgrade eligibility, offers, agreements and the upgrade itself.
    /// </summary>
    public interface IMobileService
    {
        Task<PFXServicesResponse<UpgradeEligibilityResponseModel>> GetUpgradeEligibilityAsync();

        Task<PFXServicesResponse<SubscriptionConfiguration>> GetSubscriptionConfiguration(SubscriptionProductType productType);

        Task<PFXServicesResponse<BffAgreement>> GetAgreementAsync(string productId);

        Task<PFXServicesResponse<IdvLink>> GetIDVLinkAsync();

        Task<PFXServicesResponse<MembershipInformation>> UpgradeMembershipAsync(string productId, string redirectUrl);

        /// <summary>
        /// Changes the member's personal details; the answer holds them as the backend now keeps them.
        /// </summary>
        Task<PFXServicesResponse<BffMemberDetails>> UpdateAccountProfile(BffAccountUpdateRequest request);
    }

    public class MobileService(ApiClient api) : IMobileService
    {
        public async Task<PFXServicesResponse<UpgradeEligibilityResponseModel>> GetUpgradeEligibilityAsync() =>
            new(await api.GetAsync<UpgradeEligibilityResponseModel>("membership/upgrade-eligibility"));

        public async Task<PFXServicesResponse<SubscriptionConfiguration>> GetSubscriptionConfiguration(SubscriptionProductType productType) =>
            new(await api.GetAsync<SubscriptionConfiguration>($"membership/offers?productType={productType}"));

        public async Task<PFXServicesResponse<BffAgreement>> GetAgreementAsync(string productId) =>
            new(await api.GetAsync<BffAgreement>($"membership/agreement?productId={Uri.EscapeDataString(productId ?? string.Empty)}"));

        public async Task<PFXServicesResponse<IdvLink>> GetIDVLinkAsync() =>
            new(await api.GetAsync<IdvLink>("membership/idv-link"));

        public async Task<PFXServicesResponse<MembershipInformation>> UpgradeMembershipAsync(string productId, string redirectUrl) =>
            new(await api.PostAsync<MembershipInformation>("membership/upgrade", new { productId, redirectUrl }));

        public async Task<PFXServicesResponse<BffMemberDetails>> UpdateAccountProfile(BffAccountUpdateRequest request) =>
            new(await api.PutAsync<BffMemberDetails>("profile", request));
    }
}
