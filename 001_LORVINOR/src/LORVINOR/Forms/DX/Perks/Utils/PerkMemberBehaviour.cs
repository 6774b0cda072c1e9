/*
 * Handles membership-related prompts raised from perk screens, using injected navigation, dialog
 * and upgrade services. The account-expired path pushes a modal page. Each promo path shows a
 * dialog and starts the upgrade flow under the Perks tactic only when the user answers positively.
 * The public constructor chains to a private one that stores the services, then keeps the owning
 * view model.
 */
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Forms.DX.Views;
using LORVINOR.Forms.Upgrade;
using BradeNor;

namespace LORVINOR.Forms.DX.Perks.Utils
{
    public partial class PerkMemberBehaviour : IPerkMemberBehaviour
    {
        #region Fields and Constructors

        private readonly ViewModelBase _viewModel;
        private readonly IUserManager _userManager;
        private readonly IMembershipUpgradeHandler _membershipUpgradeHandler;
        private readonly IDialogService _dialogService;
        private readonly INavigationService _navigationService;

        /// <summary>
        /// The chained private constructor runs first, so all services are assigned before the view
        /// model field.
        /// </summary>
        public PerkMemberBehaviour(ViewModelBase viewModel, INavigationService navigationService, IUserManager userManager, IMembershipUpgradeHandler membershipUpgradeHandler, IDialogService dialogService) :
        this(navigationService, userManager, membershipUpgradeHandler, dialogService)
        {
            _viewModel = viewModel;
        }

        private PerkMemberBehaviour(INavigationService navigationService, IUserManager userManager, IMembershipUpgradeHandler membershipUpgradeHandler, IDialogService dialogService)
        {
            _userManager = userManager;
            _navigationService = navigationService;
            _membershipUpgradeHandler = membershipUpgradeHandler;
            _dialogService = dialogService;
        }

        #endregion

        #region Account Expired

        /// <summary>
        /// Opens the account-expired page modally and completes once the push finishes.
        /// </summary>
        public async Task ShowAccountExpiredDialogAsync()
        {
            await _navigationService.PushModalAsync(new DXAccountExpiredPage());
        }

        #endregion

        #region Partner Promos

        public async Task ShowExpiredPartnerPromo()
        {
            // Any result other than Positive ends the method without starting an upgrade.
            var result = await _dialogService.ShowDialog(UserAccountResources.Alert_AccountExpired);
            if (result == DialogResult.Positive)
            {
                await _membershipUpgradeHandler.DoUpgrade(PFMarketingCloud.Tactic.Perks);
            }
        }

        public async Task ShowNoExpiredPartnerPromo(bool inactive, string url)
        {
            // Puts the redemption message and the upgrade offer into one dialog body, separated by
            // a blank line.
            var content = $"{UserAccountResources.PerkDetail_Message_PromoReedmption}\n\n{UserAccountResources.Upsell_Message_UpgradeOffer}";
            var result = await _dialogService.ShowDialog(content);
            if (result == DialogResult.Positive)
            {
                await _membershipUpgradeHandler.DoUpgrade(PFMarketingCloud.Tactic.Perks);
            }
        }

        #endregion
    }
}
