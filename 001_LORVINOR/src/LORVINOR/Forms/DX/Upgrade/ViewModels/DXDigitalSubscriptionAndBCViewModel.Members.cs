using LORVINOR.Core;
using LORVINOR.Core.Purchase;
using LORVINOR.Core.Services.FirebaseAnalytics;
using LORVINOR.Core.Services.MasterDataSyncronisation;
using LORVINOR.Core.Services.UserProfile;
using LORVINOR.Common.PreAccountFlow.Enums;
using LORVINOR.PFPayments.Services;
using BradeNor;

namespace LORVINOR.Forms.DX.Upgrade.ViewModels;

public partial class DXDigitalSubscriptionAndBCViewModel
{
    private string _isSecondaryAvailableCheck;
    private bool _checkSecondaryHide;
    private bool _isRecommendedSelected = true;
    private bool _isBackdoorDigitalSelected;
    private bool _isBackdoorBCSelected;
    private double _offset2;

    /// <summary>
    /// The app-only subscription offered with the Black Card, and the member's insurance cover
    /// that may pay for it.
    /// </summary>
    public DXDigitalSubscriptionAndBCViewModel(IFirebaseAnalyticsService firebaseAnalyticsService, IPaymentServices paymentServices, IUserService userService,
        INavigationService navigationService, IMasterDataSyncService masterDataSyncService, IMemberSubscriptionOffersCheckServices offersCheckServices,
        ICheckArea checkArea, IMembershipOffers membershipOffers, IDeeplinkDataService deeplinkDataService, ISubscriptionOfferServices subscriptionOfferServices,
        IPreAccountFlowService preAccountFlowService)
        : base(DependencyContainer.Resolve<IDialogService>(), DependencyContainer.Resolve<IPFX>(), DependencyContainer.Resolve<IInAppPurchaseService>(),
            DependencyContainer.Resolve<IUserManager>(), DependencyContainer.Resolve<IStateMachine>())
    {
    }

    /// <summary>
    /// Who the member's insurance covers: the member alone ("ALONE") or more.
    /// </summary>
    public string PlanCoverageLevel { get; set; }

    /// <summary>
    /// Whether a second cover is there: "Secondary_Available" or "Secondary_Not_Available".
    /// </summary>
    public string IsSecondaryAvailableCheck
    {
        get => _isSecondaryAvailableCheck;
        set => SetProperty(ref _isSecondaryAvailableCheck, value);
    }

    /// <summary>
    /// Whether the second cover's check is hidden while it runs.
    /// </summary>
    public bool CheckSecondaryHide
    {
        get => _checkSecondaryHide;
        set => SetProperty(ref _checkSecondaryHide, value);
    }

    /// <summary>
    /// The member's keytag, which the insurer knows them by.
    /// </summary>
    public string DigitalBarcode => DependencyContainer.Resolve<IUserManager>().User?.Keytag;

    public bool IsRecommendedSelected
    {
        get => _isRecommendedSelected;
        set => SetProperty(ref _isRecommendedSelected, value);
    }

    public bool IsBackdoorDigitalSelected
    {
        get => _isBackdoorDigitalSelected;
        set => SetProperty(ref _isBackdoorDigitalSelected, value);
    }

    public bool IsBackdoorBCSelected
    {
        get => _isBackdoorBCSelected;
        set => SetProperty(ref _isBackdoorBCSelected, value);
    }

    /// <summary>
    /// Where the page's gradient turns.
    /// </summary>
    public double Offset2
    {
        get => _offset2;
        set => SetProperty(ref _offset2, value);
    }
}

/// <summary>
/// The plan review's view model, as its page asks for it.
/// </summary>
public interface IDXUpgradePlanReviewViewModel
{
}

public partial class DXUpgradePlanReviewViewModel : IDXUpgradePlanReviewViewModel
{
    /// <summary>
    /// The review of an offer: its agreement previewed before the upgrade.
    /// </summary>
    public DXUpgradePlanReviewViewModel(LORVINOR.Models.DTO.PFX.MobileService.BffSingleOffer offer)
        : base(offer, DependencyContainer.Resolve<IPFX>(), DependencyContainer.Resolve<IDialogService>())
    {
    }
}

/// <summary>
/// The maintenance message a page shows while the backend's data is being kept up: the services it reads.
/// </summary>
public class MaintenanceModeViewModel(IMasterDataSyncService masterDataSyncService, IMembershipServices membershipServices, ICampaignResponsysService campaignService) : ViewModelBase
{
}
