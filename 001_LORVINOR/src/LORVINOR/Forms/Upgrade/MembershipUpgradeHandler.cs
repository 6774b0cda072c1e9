/*
 * Decides whether the member may upgrade and, if so, opens the subscription offer dialog. Both
 * TryToUpgrade methods ask the backend for eligibility, fetch the subscription configuration, pick
 * the first offer by a fixed code priority and log an analytics event. They stop there when the
 * overdue-balance manager reports true; otherwise they close the active dialog, prefetch the
 * agreement and open the SubscriptionInfoViewModel dialog through PopulateProductData. The
 * verified variant also returns a result and, for an ineligible member, offers identity
 * verification in a web page. The benefits-page and deep-link entries only choose an entry-point
 * string and delegate to TryToUpgradeAsync.
 */
using LORVINOR.Core;
using LORVINOR.Forms.SubscriptionInfo;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms.Upgrade
{
    public partial class MembershipUpgradeHandler : IMembershipUpgradeHandler
    {
        private readonly IPFX                   _pfx;
        private readonly IUserManager           _userManager;
        private readonly IDialogService         _dialogService;
        private readonly IOverdueBalanceManager _overdueBalanceManager;

        public MembershipUpgradeHandler(
            IPFX pfx,
            IUserManager userManager,
            IDialogService dialogService,
            IOverdueBalanceManager overdueBalanceManager)
        {
            _pfx                   = pfx;
            _userManager           = userManager;
            _dialogService         = dialogService;
            _overdueBalanceManager = overdueBalanceManager;
        }

        private async Task<UpgradeEligibilityResponseModel> GetUpgradeEligibilityAsync()
        {
            var response = await _pfx.MobileService.GetUpgradeEligibilityAsync().ConfigureAwait(false);
            // A missing response or body becomes a new model, so callers read CanUpgrade without
            // null checks.
            return response?.Response ?? new UpgradeEligibilityResponseModel();
        }

        /// <summary>
        /// The handler keeps no listeners between upgrades, so there is nothing to remove.
        /// </summary>
        public void RemoveEventListeners()
        {
        }

        public PFXServicesResponse<BffExtendedClub> BffExtendedClubResp { get; private set; }

        /// <summary>
        /// A null response counts as false.
        /// </summary>
        public bool IsUpdateAvailableAndCanShared => BffExtendedClubResp?.Ok == true;

        /// <summary>
        /// The upgrade page, where the member has a membership the backend lets them upgrade.
        /// </summary>
        public async Task<Page> GetMembershipFx(List<UserMembership> memberships) =>
            memberships?.Count > 0 && (await GetUpgradeEligibilityAsync().ConfigureAwait(false)).CanUpgrade ? new UpgradePage() : null;

        /// <summary>
        /// The upgrade offered to the member, entered from the locked content.
        /// </summary>
        public Task ShowMembershipBenefitsPageAsync(LORVINOR.Core.AnalyticsProperties trackingData) =>
            TryToUpgradeAsync(trackingData?.TryGetValue("screen", out var screen) == true ? screen?.ToString() : nameof(ShowMembershipBenefitsPageAsync));

        /// <summary>
        /// The upgrade offered from a link, under the entry point its "source" names ("Deeplink" without one).
        /// </summary>
        public Task OnAppDeeplinkAsync(LinkIntent data, TaskCompletionSource<bool> completion) =>
            TryToUpgradeAsync(data.Params.TryGetValue("source", out var source) ? source : "Deeplink");

        /// <summary>
        /// Returns quietly at each failed step: not eligible, configuration not Ok, no offer with a
        /// known code, or a true overdue-balance check. entryPoint only reaches the dialog's
        /// EntryPoint; for example, a deep link without a source arrives as "Deeplink", and
        /// benefits tracking without a "screen" key arrives as "ShowMembershipBenefitsPageAsync".
        /// </summary>
        public async Task TryToUpgradeAsync(string entryPoint)
        {
            var upgradeResponse = await GetUpgradeEligibilityAsync().ConfigureAwait(false);
            if (upgradeResponse.CanUpgrade)
            {
                var response = await _pfx.MobileService.GetSubscriptionConfiguration(SubscriptionProductType.MilaBex).ConfigureAwait(false);
                // Because the calls above use ConfigureAwait(false), the dialog calls below may
                // run off the caller's synchronization context.
                if (response.Ok)
                {
                    // Offers are tried in a fixed priority: WEB_TO_MOBILE first, then MILABEX,
                    // then SOLRIFEN; the first match by code wins and any other codes are ignored.
                    var offer = response
                        ?.Response
                        ?.Offers
                        ?.FirstOrDefault(_ => _.Code == TenantCodes.WEB_TO_MOBILE);

                    if (offer == null)
                        offer = response
                            ?.Response
                            ?.Offers
                            ?.FirstOrDefault(_ => _.Code == TenantCodes.MILABEX);

                    if (offer == null)
                        offer = response
                            ?.Response
                            ?.Offers
                            ?.FirstOrDefault(_ => _.Code == TenantCodes.SOLRIFEN);
                    if (offer != null)
                    {
                        // The tracking task is not awaited, so the upgrade goes on without waiting
                        // for analytics.
                        PFAnalytics.Instance.TrackEventAsync(AnalyticEvents.CLICK_SELL_PF_ON_CLAIM_CHECKIN_SCREEN,
                                               new Dictionary<string, string>()
                                               {
                                                   { "Node", "BradeNor" },
                                                   { "Organization ID", _pfx.PFManager.OrgID }
                                               });

                        // A true result ends the flow here without the offer dialog.
                        if (!await _overdueBalanceManager.CheckIfOverdueBalanceAndOpenPageAsync())
                        {
                            // Any active dialog is closed first, so the offer dialog does not
                            // stack on it.
                            await _dialogService.CloseActiveDialogAsync().ConfigureAwait(false);
                            //Loads agreement in advance make agreement page appears faster
                            PFXServicesResponse<BffAgreement> agreementResponse =
                                await _pfx.MobileService.GetAgreementAsync(offer.ProductId)
                                          .ConfigureAwait(false);

                            // ViewTag, IsSpecialPromotion and EntryPoint are set before
                            // PopulateProductData, which reads IsSpecialPromotion after its own
                            // fetch; that call returns void and is not awaited.
                            var subscriptionInfoViewModelTmp = _dialogService.OpenDialog<SubscriptionInfoViewModel>();
                            subscriptionInfoViewModelTmp.ViewTag = (int)SubscriptionViewTags.PIYA;
                            subscriptionInfoViewModelTmp.IsSpecialPromotion = false;
                            subscriptionInfoViewModelTmp.EntryPoint = entryPoint;
                            subscriptionInfoViewModelTmp.PopulateProductData(
                                WhyBecomeMemberType.AutoTaipAfterTrial,
                                _dialogService.GetViewModel<SubscriptionInfoReadFAQViewModel>(),
                                offer.ProductId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same flow as TryToUpgradeAsync, but returns true only when the offer dialog
        /// was opened; every other path, including identity verification, returns false.
        /// </summary>
        public async Task<bool> TryToUpgradeVerifiedAsync(string entryPoint)
        {
            var upgradeResponse = await GetUpgradeEligibilityAsync().ConfigureAwait(false);
            if (upgradeResponse.CanUpgrade)
            {
                // Offer selection follows the same priority as TryToUpgradeAsync: WEB_TO_MOBILE,
                // then MILABEX, then SOLRIFEN.
                var response = await _pfx.MobileService.GetSubscriptionConfiguration(SubscriptionProductType.MilaBex).ConfigureAwait(false);
                if (response.Ok)
                {
                    var offer = response
                        ?.Response
                        ?.Offers
                        ?.FirstOrDefault(_ => _.Code == TenantCodes.WEB_TO_MOBILE);

                    if (offer == null)
                        offer = response
                            ?.Response
                            ?.Offers
                            ?.FirstOrDefault(_ => _.Code == TenantCodes.MILABEX);

                    if (offer == null)
                        offer = response
                            ?.Response
                            ?.Offers
                            ?.FirstOrDefault(_ => _.Code == TenantCodes.SOLRIFEN);

                    if (offer != null)
                    {
                        PFAnalytics.Instance.TrackEventAsync(AnalyticEvents.CLICK_SELL_PF_ON_CLAIM_CHECKIN_SCREEN,
                                               new Dictionary<string, string>()
                                               {
                                                   { "Node", "BradeNor" },
                                                   { "Organization ID", _pfx.PFManager.OrgID }
                                               });

                        if (!await _overdueBalanceManager.CheckIfOverdueBalanceAndOpenPageAsync())
                        {
                            await _dialogService.CloseActiveDialogAsync().ConfigureAwait(false);
                            //Loads agreement in advance make agreement page faster
                            PFXServicesResponse<BffAgreement> agreementResponse = await _pfx.MobileService.GetAgreementAsync(offer.ProductId).ConfigureAwait(false);

                            var subscriptionInfoViewModelTmp = _dialogService.OpenDialog<SubscriptionInfoViewModel>();
                            subscriptionInfoViewModelTmp.ViewTag = (int)SubscriptionViewTags.PIYA;
                            subscriptionInfoViewModelTmp.IsSpecialPromotion = false;
                            subscriptionInfoViewModelTmp.EntryPoint = entryPoint;
                            subscriptionInfoViewModelTmp.PopulateProductData(
                                WhyBecomeMemberType.AutoTaipAfterTrial,
                                _dialogService.GetViewModel<SubscriptionInfoReadFAQViewModel>(),
                                offer.ProductId);

                            // This is the only true result, and it comes while PopulateProductData
                            // is still filling the dialog.
                            return true;
                        }
                    }
                }
            }
            else
            {
                // An ineligible member is asked to verify their identity; an affirmative answer
                // fetches a verification link and opens it in a web-page dialog.
                var dialogResult =
                    await _dialogService.ShowDialogAsync(null
                        , LocalizableText.TAP_TO_PAY_PF_PREMIUM_PRIVATE_TITLE
                        , LocalizableText.TAP_TO_PAY_ERROR_VERIFY_YOUR_IDENTITY_MESSAGE
                        , LocalizableText.LINK_NOW
                        , LocalizableText.CANCEL_BUTTON_TEXT
                        , isDestructive: false);

                // Cancel, or a link fetch that is not Ok, falls through to the final false with no
                // further message.
                if (dialogResult == DialogResult.Affirmative)
                {
                    var result = await _pfx.MobileService.GetIDVLinkAsync().ConfigureAwait(false);
                    if (result.Ok)
                    {
                        // Returns false even after the verification page opens, because no offer
                        // dialog was shown.
                        await _dialogService.OpenDialogAsync<WebPageViewModel>(result.Response.Link);

                        return false;
                    }
                }
            }

            return false;
        }
    }
}
