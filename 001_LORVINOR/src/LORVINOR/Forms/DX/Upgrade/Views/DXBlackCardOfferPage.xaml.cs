/*
 * Creates the Black Card offer page from the selected membership and its Black Card product
 * offering. The page resolves the required services, creates the view model and hands it two fixed
 * footnotes. It then adds a highlight background and binds the view model. When no membership is
 * selected, the page is left without a binding context.
 */
using LORVINOR.Core;
using LORVINOR.Common.PreAccountFlow.Enums;
using LORVINOR.Core.Interfaces.Realm;
using LORVINOR.Core.Services.FirebaseAnalytics;
using LORVINOR.Core.Services.MasterDataSyncronisation;
using LORVINOR.Core.Services.UserProfile;
using LORVINOR.Forms.DX.Upgrade.ViewModels;
using LORVINOR.Forms.DX.Upgrade.Views;
using LORVINOR.PFPayments.Services;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Upgrade.Views;

public partial class DXBlackCardOfferPage : ContentPageBase
{
    /// <summary>
    /// These two footnotes come first. DXBlackCardOfferViewModel numbers amenity footnotes from 3
    /// onward after them.
    /// </summary>
    private readonly SmartObservableCollection<AmenityFootnoteItem> footNotes;

    public DXBlackCardOfferPage()
    {
        InitializeComponent();
        var membershipOffers = ServiceLocator.GetRequiredService<IMembershipOffers>();
        var membership = membershipOffers.SelectedMembership;
        // Returning here leaves BindingContext unset and footNotes null.
        if (membership is null)
        {
            return;
        }

        // If no offering has IsBlackCardOffer set, this is null and is still passed on through the
        // null-forgiving operator.
        var blackCardProduct = membership.ProductOfferings.FirstOrDefault(x => x!.IsBlackCardOffer);
        // The constructor throws NullReferenceException when no agreement matches the stored
        // country code.
        var viewModel = new DXBlackCardOfferViewModel(
            ServiceLocator.GetRequiredService<IFirebaseAnalyticsService>(),
            ServiceLocator.GetRequiredService<IPaymentServices>(),
            ServiceLocator.GetRequiredService<IUserService>(),
            ServiceLocator.GetRequiredService<INavigationService>(),
            ServiceLocator.GetRequiredService<IMasterDataSyncService>(),
            blackCardProduct!,
            Realm.GetAgreementFromCountryCode(preferenceServices.CountryCode) ?? throw new NullReferenceException(),
            ServiceLocator.GetRequiredService<ISubscriptionOfferServices>(),
            Upgrade.Enums.UpgradePackages.BlackCard,
            ServiceLocator.GetRequiredService<IPreAccountFlowService>());

        footNotes = new SmartObservableCollection<AmenityFootnoteItem>
        {
            new () { Footnote = Pres.Upgrade_Offer_BlackCard_FootNote1, FootnoteText = Pres.Upgrade_Offer_BlackCard_Footnote1Text },
            new () { Footnote = Pres.Upgrade_Offer_BlackCard_FootNote2, FootnoteText = Pres.Upgrade_Offer_BlackCard_Footnote2Text },
        };

        // This must be assigned before the page appears, because PageAppearing runs InitAmenities,
        // which reads Footnotes.Count.
        viewModel.Footnotes = footNotes;

        // The highlight goes on the grid row directly above MainContent.
        BackgroundLayout.AddHighlightBackground(Grid.GetRow(MainContent) - 1);

        BindingContext = viewModel;
    }
}
