using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.Upgrade
{
    /// <summary>
    /// Offers the member an upgrade of their plan, where the backend finds them eligible.
    /// </summary>
    public interface IMembershipUpgradeHandler
    {
        Task TryToUpgradeAsync(string entryPoint);

        Task<bool> TryToUpgradeVerifiedAsync(string entryPoint);

        /// <summary>
        /// Offers the upgrade from the marketing tactic that led to it (<see cref="PFMarketingCloud.Tactic"/>).
        /// </summary>
        Task DoUpgrade(string tactic) => TryToUpgradeAsync(tactic);

        /// <summary>
        /// Offers the upgrade a link asks for; the caller completes the completion.
        /// </summary>
        Task OnAppDeeplinkAsync(LinkIntent data, TaskCompletionSource<bool> completion);

        /// <summary>
        /// Stops listening for the end of an upgrade that a page started.
        /// </summary>
        void RemoveEventListeners();

        /// <summary>
        /// Shows the member what a better plan would open to them (content their plan keeps locked).
        /// </summary>
        Task ShowMembershipBenefitsPageAsync(LORVINOR.Core.AnalyticsProperties trackingData);

        /// <summary>
        /// The home club an upgrade check fetched, for pages that show it; null until a check fetched it.
        /// </summary>
        PFXServicesResponse<BffExtendedClub> BffExtendedClubResp { get; }

        bool IsUpdateAvailableAndCanShared { get; }
    }
}
