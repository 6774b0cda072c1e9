/*
 * Drives a digital subscription upgrade screen. On appearing it rebuilds the benefit list, which
 * depends on the user's Plus status and the region's pairing. Restore goes through the in-app
 * purchase service and may lead to a personal info page. The purchase state handler turns a
 * successful purchase into a server-side digital membership by sending the current transaction
 * receipt, then reports analytics and navigates to the success page. Every path through that
 * handler ends with IsLoading false. A small view model for the success page is also defined here.
 */
using System.Net;
using System.Windows.Input;
using Newtonsoft.Json;
using LORVINOR.Core;
using LORVINOR.Core.Purchase;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Resources;
using LORVINOR.Utilities;
using LORVINOR.Utilities.Exceptions;
using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms.DX.Upgrade.ViewModels;

public abstract partial class DXDigitalSubscriptionViewModelBase : ViewModelBase
{
    #region members

    private readonly IDialogService _dialogService;
    private readonly IPFX _pfxService;
    private readonly IInAppPurchaseService _iapService;
    private readonly IUserManager _userManager;
    private string _productId;
    private bool _isLoading;
    private string _currencySymbol;
    private string _price;

    #endregion

    #region properties

    /// <summary>
    ///  Command to handle subscription initiation based on state
    /// </summary>
    public ICommand UpgradeCommand => new AsyncCommand(HandleOrInitiateSubscriptionPayment);

    /// <summary>
    /// Command to restore user subscription from earlier
    /// </summary>
    public ICommand RestoreCommand => new AsyncCommand(async () =>
    {
        IsLoading = true;
        // The restore call returns a flag deciding whether the personal info page follows. The
        // Tealium key tags the action for tracking.
        var showPersonalInfoPage =
            await _iapService.RestorePayment(TealiumHelper.FidelityUpgradeTealiumClickMapKey);
        if (showPersonalInfoPage)
        {
            await ShowPersonalInfoPage().ConfigureAwait(false);
        }

        IsLoading = false;
    });

    /// <summary>
    /// IsLoading state
    /// </summary>
    public bool IsLoading
    {
        set => Set(ref _isLoading, value);
    }

    /// <summary>
    /// Contains the iso code for region of the product
    /// </summary>
    public string CurrencySymbol
    {
        set => Set(ref _currencySymbol, value);
    }

    /// <summary>
    /// Price of the subscription product
    /// </summary>
    public string Price
    {
        set => Set(ref _price, value);
    }

    private readonly SmartObservableCollection<BenefitModel> _benefits;

    /// <summary>
    /// Available benefit collection
    /// </summary>
    public SmartObservableCollection<BenefitModel> Benefits => _benefits;

    #endregion

    #region methods

    /// <inheritdoc/>
    public override void PageAppearing()
    {
        base.PageAppearing();
        
        InitBenefits();
    }

    private void InitBenefits()
    {
        // The list is cleared on every appearance and refilled in display order. Users without
        // Plus get 8 benefits; users with Plus get 6, without wearables and tickets.
        Benefits.Clear();

        // The region is read once, only to choose the PGTA label: a fully paired region gets the
        // "Full" wording.
        var currentRegion = _userManager.GetCurrentSupportedCountry();
        // The URL constant goes in as the code argument of BenefitModel.
        Benefits.Add(new BenefitModel(
            Strings.CheckInOptionsShareOptionsInstagramText,
            Symbols.Instagram,
            UrlConstants.FidelityUpgradeBenefitInstagramUrl));
        Benefits.Add(new BenefitModel(
            Strings.FidelityDigitalEcomOption,
            Symbols.Basket,
            UrlConstants.FidelityUpgradeBenefitDigitalEcomProductsUrl));

        // Wearables and tickets are listed only for users without LORVINOR Plus.
        if (!_userManager.UserHasPFPlus())
        {
            Benefits.Add(new BenefitModel(
                Strings.FidelityDigitalWearablesOption,
                Symbols.Watch,
                UrlConstants.FidelityUpgradeBenefitWearablesUrl));
            Benefits.Add(new BenefitModel(
                Strings.FidelityDigitalTicketsOption,
                Symbols.Ticket,
                UrlConstants.FidelityUpgradeBenefitTicketsUrl));
        }

        Benefits.Add(new BenefitModel(
            currentRegion.IsFullyPaired ? Strings.LogicalStatsSectionPGTAFull : Strings.LogicalStatsSectionPGTA,
            Symbols.AnalyticsHorizontal,
            UrlConstants.FidelityUpgradeBenefitPgtaUrl));
        Benefits.Add(new BenefitModel(
            Strings.FidelityDigitalChallenges,
            Symbols.MedalOutline,
            UrlConstants.FidelityUpgradeBenefitChallengesUrl));
        Benefits.Add(new BenefitModel(
            "See your leagues",
            Symbols.Tier,
            UrlConstants.FidelityUpgradeBenefitLeaguesUrl));
        Benefits.Add(new BenefitModel(
            "Leadership board",
            Symbols.Trophy,
            UrlConstants.FidelityUpgradeBenefitLeaderboardUrl));
    }

    /// <summary>
    /// Handles the outcome of a purchase and creates the digital membership when it succeeded
    /// </summary>
    private async void HandlePaymentResponse(PurchaseState state, AbstractBffSubscription subscription)
    {
        // Only Success contacts the server; every other state just ends loading.
        switch (state)
        {
            // Unknown, Complete and Aborted end loading with no message.
            case PurchaseState.Unknown:
            case PurchaseState.Complete:
            case PurchaseState.Aborted:
                IsLoading = false;
                return;
            case PurchaseState.Success:
            {
                try
                {
                    // The receipt of the current in-app transaction is what the server uses to
                    // create the digital member.
                    var result =
                        await _pfxService.CreateDigitalMemberBySubscription(
                            _iapService.GetCurrentTransactionReceipt());
                    // On success, an analytics event with an empty property set and a journey
                    // marker are sent before the success handler runs. The break skips the error
                    // handling and the IsLoading reset below, because
                    // OnDigitalMembershipJoinSuccess clears loading itself.
                    if (result.IsSuccess)
                    {
                        await _pfxService.AnalyticsReportedPFXEvent(
                            MobileServiceEventNames.BeginFidelityDigitalMemberJoinProcess,
                            new Dictionary<string, object>());
                        await _pfxService.DigiMemberJoinJourneyMarkerEvent(
                            MobileServiceDigiMemberJoinJourneyMarkerEventNames.FidelityDigitalMemberJoin);
                        OnDigitalMembershipJoinSuccess();
                        break;
                    }

                    // Failure handling depends on the status code. Unauthorized logs the user out,
                    // UpgradeRequired shows the update alert, and any other code shows a general
                    // error.
                    switch (result.HttpStatusCode)
                    {
                        case HttpStatusCode.Unauthorized:
                            await _pfxService.LogoutUser();
                            break;
                        case HttpStatusCode.UpgradeRequired:
                            await _dialogService.ShowAlert(Strings.AppUpdateRequired,
                                Strings.AppUpdateExplanation, Strings.ExpiredVersionUpdateAlertBtn);
                            break;
                        default:
                            // Only a 404 shows the server's first error text; every other code
                            // shows the generic try-later message.
                            await _dialogService.ShowAlert(Strings.GeneralErrorTitle,
                                result.HttpStatusCode == HttpStatusCode.NotFound
                                    ? result.FirstError()
                                    : Strings.TryAgainLater,
                                Strings.Okay);
                            break;
                    }

                    IsLoading = false;
                }
                catch (Exception ex)
                {
                    // Exceptions from the service calls or alerts go to the default handling
                    // first, then their message is shown to the user.
                    ex.DefaultExceptionHandling();
                    await _dialogService.ShowAlert(Strings.GeneralErrorTitle, ex.Message, Strings.Okay);
                    IsLoading = false;
                }

                break;
            }

            // Verify, Error, Restore and any unlisted state are treated like the non-success
            // states above.
            case PurchaseState.Verify:
            case PurchaseState.Error:
            case PurchaseState.Restore:
            default:
                IsLoading = false;
                return;
        }
    }

    private void OnDigitalMembershipJoinSuccess()
    {
        // Loading is cleared before navigation so the indicator is gone when the success page
        // opens.
        IsLoading = false;

        var navContext = new Dictionary<string, string>();
        // The plan tag depends on the platform: iOS records the annual key and any other OS
        // records the monthly key.
        navContext.Add("plan",
            AppMoments.iOS == DeviceHelper.Current.OS
                ? TealiumHelper.FidelityMemberUpgradeAnnualTealiumClickMapKey
                : TealiumHelper.FidelityMemberUpgradeMonthlyTealiumClickMapKey);

        // The plan context and click key go to AfterPaymentNavigation first. The state machine's
        // Go task is then discarded, so this method returns without waiting for the page.
        AfterPaymentNavigation(navContext, null, TealiumHelper.FidelityMemberUpgradeTealiumClickMapKey);
        _ = _stateMachine.Go(Command.OpenDigitalSubscriptionSuccessPlanPage);
    }

    #endregion
}

/// <summary>
/// Backs the upgrade success page. HasPFPlus and Name are read-only values, and ReturnToHomeCommand
/// asks the state machine to return home.
/// </summary>
public class DXUpgradePlanSuccessViewModel : ViewModelBase
{
    private readonly IStateMachine _stateMachine;

    private readonly string _plan;

    private readonly bool _hasPFPlus;

    private readonly string _name;


    #region properties

    public ICommand ReturnToHomeCommand => new AsyncCommand(() => _stateMachine.Go(Command.ReturnToHome));
    public bool HasPFPlus => _hasPFPlus;
    public string Name => _name;

    #endregion
}
