/*
 * Backs the guest-pass landing page. It fills its texts from billing and membership state and
 * offers two actions. Linking a membership refreshes user info and then tries upgrade routes in a
 * fixed order, and the first route that applies ends the command. The main button sends overdue
 * members to balance monitoring, asks promotional members to choose a membership, and otherwise
 * opens guest-pass creation. Both actions set IsBusy on entry, and each exit path clears it.
 */
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Core.Models;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Resources;
using DialogResult = LORVINOR.Core.DialogResult;
using System.Diagnostics;
using System.Windows.Input;

namespace LORVINOR.Forms;

public partial class DXGuestPassViewModel : ViewModelBase
{
    #region Private Variables
    // Services
    private readonly IUserManager _userManager;
    private readonly IMembershipUpgradeHandler _membershipUpgradeHandler;

    // Variables
    private string _guestPassPageTitleText;
    private string _guestPassPageMainText;
    private string _guestPassButtonText;
    private bool _isNonMember;
    /// <summary>
    /// Read directly by the commands as their repeat-tap guard. IsBusy only writes it and raises
    /// the change.
    /// </summary>
    private bool _isBusy;
    #endregion

    /// <summary>
    /// Route order: experiment available after a successful refresh, then a linkable membership,
    /// then a membership FX page, then an active add-annual offer. If none applies, an info toast
    /// is shown.
    /// </summary>
    public ICommand LinkMembershipCommand => new Command(async () =>
    {
        try
        {
            if (_isBusy) return;
            IsBusy = true;

            var result = await _userManager.RefreshUserInfo();

            // A failed refresh does not stop the command; it falls through to the checks below,
            // using GetUserData's result.
            if (result is ResultType.Success)
            {
                if (DataController.IsMembershipUpgradeExperimentAvailable())
                {
                    var path = new ShellNavigationPath($"//{PagePaths.BlackCardHome}",
                       PagePaths.GuestPassPage);
                    await NavigateTo(path);

                    PFAnalytics.TrackEvent(ApptentiveEvent.black_card_guest_pass_link_membership_continue_button_tapped.ToString());

                    IsBusy = false;
                    return;
                }
            }

            var userData = await _userManager.GetUserData();
            // The membership is matched to the current billing id and is null if none matches. In
            // that case the "?? false" checks skip both add-annual routes.
            var userMembership = userData.Memberships.FirstOrDefault(m => m.BillingId == _userManager.CurrentBilling.Id);

            if (userMembership?.CanLinkCurrentMembership ?? false)
            {
                PFAnalytics.TrackEvent(ApptentiveEvent.member_guest_pass_add_annual_membership_tapped.ToString());

                var addAnnualMembershipUpgradeController = new AddAnnualMembershipUpgradeController();
                var upgradeInitResult = await addAnnualMembershipUpgradeController.InitAsync(userMembership, skipProratedOffers:false);

                // Only Success navigates to the guest pass page under the black card home.
                // Incomplete and every error leave the user here without a message.
                switch (upgradeInitResult)
                {
                    case ResultType.Success:
                        var path = new ShellNavigationPath($"//{PagePaths.BlackCardHome}",
                            PagePaths.GuestPassPage);
                        await NavigateTo(path);
                        break;
                    case ResultType.Incomplete:
                        break;
                    case ResultType.ValidationError:
                    case ResultType.ConnectionError:
                    case ResultType.InternalServerError:
                    case ResultType.BadRequest:
                    default:
                        break;
                }

                IsBusy = false;
                return;
            }

            // A null page means no upgrade offer, so the next route is checked.
            var blackCardFXPage = await _membershipUpgradeHandler.GetMembershipFx(userData.Memberships);

            if (blackCardFXPage is not null)
            {
                var pageResult = await PushAsync(blackCardFXPage);
                // Only a true page result navigates; any other result just clears busy.
                if (pageResult.Result is true)
                {
                    var path = new ShellNavigationPath($"//{PagePaths.BlackCardHome}",
                        PagePaths.GuestPassPage);
                    await NavigateTo(path);
                }

                IsBusy = false;
                return;
            }

            if (userMembership?.IsAddAnnualActive ?? false)
            {
                var addAnnualMembershipUpgradeController = new AddAnnualMembershipUpgradeController();
                var upgradeInitResult = await addAnnualMembershipUpgradeController.InitAsync(userMembership, skipProratedOffers:false);

                switch (upgradeInitResult)
                {
                    case ResultType.Success:
                        var path = new ShellNavigationPath($"//{PagePaths.BlackCardHome}", $"//{PagePaths.GuestPassPage}");
                        await NavigateTo(path);
                        break;
                    case ResultType.Incomplete:
                        break;
                    case ResultType.ValidationError:
                    case ResultType.ConnectionError:
                    case ResultType.InternalServerError:
                    case ResultType.BadRequest:
                    default:
                        break;
                }

                IsBusy = false;
                return;
            }

            // No route applied, so busy is cleared and an info toast is started without awaiting
            // it.
            IsBusy = false;
            _ = _pfxService.ShowToastAsync(ToastMessageType.Information, LocalStrings.InfoMessageTryAgain);
        }
        catch (Exception ex)
        {
            // Any exception thrown along the way clears busy, writes the message to debug output
            // and shows the same retry toast.
            IsBusy = false;
            System.Diagnostics.Debug.WriteLine(ex.Message);
            _ = _pfxService.ShowToastAsync(ToastMessageType.Information, LocalStrings.InfoMessageTryAgain);
        }
    });

    /// <summary>
    /// Checked in order: overdue billing, then promotional membership, then the default opening of
    /// guest-pass creation.
    /// </summary>
    public ICommand GuestPassButtonCommand => new Command(async () =>
    {
        if (_isBusy) return;
        IsBusy = true;

        if (!_userManager.IsCurrentMembershipBillingActive)
        {
            PFAnalytics.TrackEvent(ApptentiveEvent.guest_pass_billing_tap.ToString());

            await _userManager.StartMonitoringOverdueBalance();
            IsBusy = false;
            return;
        }

        // Promotional members get a choose-membership alert. Secondary cancels with its own event;
        // any other result goes to the current FX for guest pass.
        if (_userManager.CurrentMembership.IsPromotional)
        {
            var primaryButtonText = LocalStrings.AlertChooseMembership;
            var secondButtonText = LocalStrings.Cancel;
            var result = await _pfxService.ShowOkCancelAlertAsync(string.Empty, LocalStrings.ErrorBlackCardPromotionalGuestPass, primaryButtonText, secondButtonText);

            TrackGAErrorPopupResult(primaryButtonText, secondButtonText, result);

            if (result == DialogResult.Secondary)
            {
                IsBusy = false;
                PFAnalytics.TrackEvent(ApptentiveEvent.member_promotional_guest_pass_cancel_button_tapped.ToString());
                return;
            }

            await Utils.GoToCurrentFXForGuestPass();

            IsBusy = false;
            return;
        }

        var path = new ShellNavigationPath($"{PagePaths.DXCreateGuestPass}");
        await NavigateTo(path);

        IsBusy = false;
    });

    #region Properties
    public string GuestPassPageTitleText
    {
        set => SetProperty(ref _guestPassPageTitleText, value);
    }

    public string GuestPassPageMainText
    {
        set => SetProperty(ref _guestPassPageMainText, value);
    }

    public string GuestPassButtonText
    {
        set => SetProperty(ref _guestPassButtonText, value);
    }

    public bool IsNonMember
    {
        set => SetProperty(ref _isNonMember, value);
    }

    public bool IsBusy
    {
        set => SetProperty(ref _isBusy, value);
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Overdue billing overrides all texts, including the button text. For active billing,
    /// promotional members get an empty title and the promotional body. Other members keep the
    /// texts already set, with only IsNonMember updated.
    /// </summary>
    void InitGuestPass()
    {
        if (!_userManager.IsCurrentMembershipBillingActive)
        {
            GuestPassPageTitleText = LocalStrings.GuestPassBillingMessageTitle;
            GuestPassPageMainText = LocalStrings.GuestPassBillingMessageBody;
            GuestPassButtonText = LocalStrings.Resolve;
            return;
        }

        IsNonMember = _userManager.CurrentMembership.IsNonMember;

        if (_userManager.CurrentMembership.IsPromotional)
        {
            GuestPassPageTitleText = string.Empty;
            GuestPassPageMainText = LocalStrings.InfoGuestPassPromotional;
        }
    }
    #endregion
}
