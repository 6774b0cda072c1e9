using LORVINOR.Core;
using LORVINOR.Core.Purchase;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms.DX.Upgrade.ViewModels;

public abstract partial class DXDigitalSubscriptionViewModelBase
{
    private readonly IStateMachine _stateMachine;

    /// <summary>
    /// The app-only subscription's page: its purchase goes through the store, its membership is made
    /// by the backend.
    /// </summary>
    protected DXDigitalSubscriptionViewModelBase(IDialogService dialogService, IPFX pfxService, IInAppPurchaseService iapService, IUserManager userManager, IStateMachine stateMachine)
    {
        _dialogService = dialogService;
        _pfxService = pfxService;
        _iapService = iapService;
        _userManager = userManager;
        _stateMachine = stateMachine;
        _benefits = new SmartObservableCollection<BenefitModel>();
    }

    /// <summary>
    /// Buys the plan through the store; its end comes back to HandlePaymentResponse.
    /// </summary>
    private Task HandleOrInitiateSubscriptionPayment()
    {
        IsLoading = true;
        _iapService.SubscriptionFinished -= HandlePaymentResponse;
        _iapService.SubscriptionFinished += HandlePaymentResponse;
        _iapService.Purchase(PlatformStatics.CurrentPlan);
        return Task.CompletedTask;
    }

    /// <summary>
    /// A restored subscription asks the member to check their personal details.
    /// </summary>
    private Task ShowPersonalInfoPage() =>
        MainThread.InvokeOnMainThreadAsync(() => Shell.Current.Navigation.PushAsync(new BradeNor.DX.PersonalDetails.Details.PersonalDetailsPage()));

    /// <summary>
    /// Records where the purchase leads, under the purchase's name.
    /// </summary>
    private void AfterPaymentNavigation(Dictionary<string, string> navContext, object navigationParameter, string clickMapKey) =>
        PFAnalytics.TrackEvent(clickMapKey, navContext);
}

/// <summary>
/// The app-only subscription's page, on its own.
/// </summary>
public class DXDigitalSubscriptionViewModel : DXDigitalSubscriptionViewModelBase
{
    public DXDigitalSubscriptionViewModel(INavigationService navigationService, IMemberships memberships,
        LORVINOR.Core.Services.FirebaseAnalytics.IFirebaseAnalyticsService firebaseAnalyticsService,
        LORVINOR.Core.Services.MasterDataSyncronisation.IMasterDataSyncService masterDataSyncService,
        LORVINOR.PFPayments.Services.IPaymentServices paymentServices, LORVINOR.Core.Services.UserProfile.IUserService userService,
        ISubscriptionOfferServices subscriptionOfferServices, LORVINOR.Common.PreAccountFlow.Enums.IPreAccountFlowService preAccountFlowService)
        : base(DependencyContainer.Resolve<IDialogService>(), DependencyContainer.Resolve<IPFX>(), DependencyContainer.Resolve<IInAppPurchaseService>(),
            DependencyContainer.Resolve<IUserManager>(), DependencyContainer.Resolve<IStateMachine>())
    {
    }

    /// <summary>
    /// Which of the page's offers is chosen: the recommended one or the one behind it.
    /// </summary>
    public bool IsRecommendedSelected { get; set; } = true;

    public bool IsBackdoorDigitalSelected { get; set; }

    /// <summary>
    /// Where the page's gradient turns.
    /// </summary>
    public double Offset2 { get; set; }
}

/// <summary>
/// The steps the upgrade's pages take the member to.
/// </summary>
public enum Command
{
    OpenDigitalSubscriptionSuccessPlanPage,
    ReturnToHome
}

public static class UpgradeStateMachineSteps
{
    /// <summary>
    /// The success of the plan's purchase, or back to the member's home.
    /// </summary>
    public static Task Go(this IStateMachine stateMachine, Command command) => command switch
    {
        Command.OpenDigitalSubscriptionSuccessPlanPage => MainThread.InvokeOnMainThreadAsync(() => Shell.Current.Navigation.PushAsync(new Views.DXUpgradePlanSuccessPage())),
        _ => stateMachine.GoToAuthorizedAsync()
    };
}
