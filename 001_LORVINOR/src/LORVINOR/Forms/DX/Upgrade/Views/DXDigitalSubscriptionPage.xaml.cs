/*
 * Shows the digital subscription choices and keeps a gradient box styled to match the selected
 * option. Changes to IsRecommendedSelected or IsBackdoorDigitalSelected reapply the gradient, and
 * it is also applied once at construction. ClassId "Digital" marks that Offset2 has been set, so
 * Offset2 is assigned 0.8 only on the first call. The parameterless constructor builds the view
 * model from ServiceLocator services.
 */
using LORVINOR.Core;
using LORVINOR.Common.PreAccountFlow.Enums;
using LORVINOR.Core.Services.FirebaseAnalytics;
using LORVINOR.Core.Services.MasterDataSyncronisation;
using LORVINOR.Core.Services.UserProfile;
using LORVINOR.Forms.DX.Upgrade.Enums;
using LORVINOR.Forms.DX.Upgrade.ViewModels;
using LORVINOR.PFPayments.Services;

namespace LORVINOR.Forms.DX.Upgrade.Views;

public partial class DXDigitalSubscriptionPage : ContentPageBase
{
    public DXDigitalSubscriptionPage() : this(new DXDigitalSubscriptionViewModel(
        ServiceLocator.GetRequiredService<INavigationService>(),
        ServiceLocator.GetRequiredService<IMemberships>(),
        ServiceLocator.GetRequiredService<IFirebaseAnalyticsService>(),
        ServiceLocator.GetRequiredService<IMasterDataSyncService>(),
        ServiceLocator.GetRequiredService<IPaymentServices>(),
        ServiceLocator.GetRequiredService<IUserService>(),
        ServiceLocator.GetRequiredService<ISubscriptionOfferServices>(),
        ServiceLocator.GetRequiredService<IPreAccountFlowService>()))
    {
    }

    public DXDigitalSubscriptionPage(DXDigitalSubscriptionViewModel viewModel)
    {
        InitializeComponent();

        // Only the two selection flags trigger a restyle; other property changes are ignored.
        viewModel.PropertyChanged += (s, e) =>
        {
            if (e.PropertyName == nameof(viewModel.IsRecommendedSelected) ||
                e.PropertyName == nameof(viewModel.IsBackdoorDigitalSelected))
            {
                SetBackgroundGradient(viewModel);
            }
        };

        SetBackgroundGradient(viewModel);

        BindingContext = viewModel;
    }

    private void SetBackgroundGradient(DXDigitalSubscriptionViewModel viewModel)
    {
        // Nothing on this page changes ClassId away from "Digital", so this block runs only on the
        // first call.
        if (GradientDigitalBlackBox.ClassId != "Digital")
        {
            viewModel.Offset2 = 0.8;
            GradientDigitalBlackBox.ClassId = "Digital";
        }

        // Set gradient based on selection
        if (viewModel.IsRecommendedSelected)
        {
            GradientDigitalBlackBox.Setter = R.Styles.Gradients.AscendantBlueGradientSetter(ModeKeys.Primary);
        }
        else if (viewModel.IsBackdoorDigitalSelected)
        {
            // With neither flag set, the previous gradient setter is kept.
            GradientDigitalBlackBox.Setter = R.Styles.Gradients.DescendantBlueGradientSetter(ModeKeys.Primary);
        }
    }
}
