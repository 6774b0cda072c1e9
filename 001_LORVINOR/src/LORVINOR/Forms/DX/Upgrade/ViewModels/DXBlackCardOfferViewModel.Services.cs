using LORVINOR.Core;
using LORVINOR.Core.Services.FirebaseAnalytics;
using LORVINOR.Core.Services.MasterDataSyncronisation;
using LORVINOR.Core.Services.UserProfile;
using LORVINOR.Common.PreAccountFlow.Enums;
using LORVINOR.Forms.DX.Upgrade.Enums;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.PFPayments.Models;
using LORVINOR.PFPayments.Services;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms.DX.Upgrade.ViewModels;

public partial class DXBlackCardOfferViewModel
{
    private SmartObservableCollection<AmenityFootnoteItem> mutableFootnotes = new();

    /// <summary>
    /// The Black Card offer of the membership on offer, sold in the country's agreement.
    /// </summary>
    public DXBlackCardOfferViewModel(IFirebaseAnalyticsService firebaseAnalyticsService, IPaymentServices paymentServices, IUserService userService,
        INavigationService navigationService, IMasterDataSyncService masterDataSyncService, BffSingleOffer offer, CountryAgreement agreement,
        ISubscriptionOfferServices subscriptionOfferServices, UpgradePackages upgradePackage, IPreAccountFlowService preAccountFlowService)
        : base(offer, DependencyContainer.Resolve<IPFX>(), DependencyContainer.Resolve<IDialogService>())
    {
        MasterDataSyncService = masterDataSyncService;
        Agreement = agreement;
        UpgradePackage = upgradePackage;
    }

    protected IMasterDataSyncService MasterDataSyncService { get; }

    public CountryAgreement Agreement { get; }

    public UpgradePackages UpgradePackage { get; }

    /// <summary>
    /// The membership on offer.
    /// </summary>
    public MembershipOffer SelectedMembership => ServiceLocator.GetRequiredService<IMembershipOffers>().SelectedMembership;

    /// <summary>
    /// The offer's amenities as the page lists them.
    /// </summary>
    public SmartObservableCollection<AmenityItemDetails> AmenityItemDetails { get; } = new();
}

/// <summary>
/// An amenity of an offer as its row shows it: its name.
/// </summary>
public class AmenityItemDetails(OfferAmenity amenity, IMasterDataSyncService masterDataSyncService)
{
    public string Name => amenity.FriendlyName;

    public ulong? FootnoteIndex => amenity.FootnoteIndex;
}
