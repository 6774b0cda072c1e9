/*
 * Shows the digital subscription and Black Card choices and restyles the shared gradient box to
 * match the selection. The page listens for changes to the three selection flags on the view model
 * and reapplies the gradient, and it also applies it once at construction. ClassId on the gradient
 * box works as a marker. "Digital" means Offset2 has been set to 0.8. "BlackBox" is set when the
 * Black Card option is chosen, and it makes the next call set Offset2 again. The parameterless
 * constructor resolves every service from ServiceLocator.
 */
using LORVINOR.Core;
using LORVINOR.Common.PreAccountFlow.Enums;
using LORVINOR.Core.Services.FirebaseAnalytics;
using LORVINOR.Core.Services.MasterDataSyncronisation;
using LORVINOR.Core.Services.UserProfile;
using LORVINOR.Forms.DX.Upgrade.ViewModels;
using LORVINOR.PFPayments.Services;

namespace LORVINOR.Forms.DX.Upgrade.Views;

public partial class DXDigitalSubscriptionAndBCPage: ContentPageBase
{
    public DXDigitalSubscriptionAndBCPage() : this(new DXDigitalSubscriptionAndBCViewModel(
        ServiceLocator.GetRequiredService<IFirebaseAnalyticsService>(),
        ServiceLocator.GetRequiredService<IPaymentServices>(),
        ServiceLocator.GetRequiredService<IUserService>(),
        ServiceLocator.GetRequiredService<INavigationService>(),
        ServiceLocator.GetRequiredService<IMasterDataSyncService>(),
        ServiceLocator.GetRequiredService<IMemberSubscriptionOffersCheckServices>(),
        ServiceLocator.GetRequiredService<ICheckArea>(),
        ServiceLocator.GetRequiredService<IMembershipOffers>(),
        ServiceLocator.GetRequiredService<IDeeplinkDataService>(),
        ServiceLocator.GetRequiredService<ISubscriptionOfferServices>(),
        ServiceLocator.GetRequiredService<IPreAccountFlowService>()))
    {
    }

    public DXDigitalSubscriptionAndBCPage(DXDigitalSubscriptionAndBCViewModel viewModel)
    {
        InitializeComponent();

        // Only these three properties reapply the gradient. Other property changes leave the box
        // as it is.
        viewModel.PropertyChanged += (s,e)=>
        {
            if (e.PropertyName == nameof(viewModel.IsRecommendedSelected) ||
                e.PropertyName == nameof(viewModel.IsBackdoorDigitalSelected) ||
                e.PropertyName == nameof(viewModel.IsBackdoorBCSelected))
            {
                SetBackgroundGradient(viewModel);
            }
        };

        // Applies the gradient once for the starting selection, since no change event has fired
        // yet.
        SetBackgroundGradient(viewModel);

        BindingContext = viewModel;
    }

    /// <summary>
    /// Trace: the first call finds the XAML ClassId not equal to "Digital", so it sets Offset2 to
    /// 0.8 and marks "Digital". Choosing Black Card then sets ClassId to "BlackBox". Picking
    /// another option afterwards sets Offset2 to 0.8 again and marks "Digital".
    /// </summary>
    private void SetBackgroundGradient(DXDigitalSubscriptionAndBCViewModel viewModel)
    {
        if(GradientDigitalBlackBox.ClassId!= "Digital")
        {
            viewModel.Offset2 = 0.8;
            GradientDigitalBlackBox.ClassId = "Digital";
        }

        // Set gradient based on selection
        if (viewModel.IsRecommendedSelected)
        {
            // When no flag is set, the gradient setter keeps its previous value.
            GradientDigitalBlackBox.Setter = R.Styles.Gradients.AscendantBlueGradientSetter(ModeKeys.Primary);
        }
        else if (viewModel.IsBackdoorDigitalSelected)
        {
            GradientDigitalBlackBox.Setter = R.Styles.Gradients.DescendantBlueGradientSetter(ModeKeys.Primary);
        }
        else if (viewModel.IsBackdoorBCSelected)
        {
            GradientDigitalBlackBox.Setter = R.Styles.Gradients.AscendantBlueGradientSetter(ModeKeys.Primary);
            SetBlackBoxBackgroundGradient();
        }
    }

    /// <summary>
    /// Marks the box so that the next SetBackgroundGradient call sets Offset2 again.
    /// </summary>
    private void SetBlackBoxBackgroundGradient()
    {
        if (GradientDigitalBlackBox.ClassId != "BlackBox")
        {
            GradientDigitalBlackBox.ClassId = "BlackBox";
        }
    }
}
