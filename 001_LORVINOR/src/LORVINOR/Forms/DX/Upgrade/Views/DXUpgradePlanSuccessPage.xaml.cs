/*
 * Shows the upgrade success page bound to the resolved view model, and sets its success animation
 * when the page appears.
 */
using LORVINOR.Core;
using LORVINOR.Forms.DX.Upgrade.ViewModels;

namespace LORVINOR.Forms.DX.Upgrade.Views;

public partial class DXUpgradePlanSuccessPage : ContentPageBase
{
    public DXUpgradePlanSuccessPage()
        : this(ServiceLocator.GetRequiredService<IDXUpgradePlanSuccessViewModel>())
    {
    }

    public DXUpgradePlanSuccessPage(IDXUpgradePlanSuccessViewModel vm)
    {
        // The binding context is set before InitializeComponent, so bindings created from the XAML
        // resolve against the view model straight away.
        BindingContext = vm;
        InitializeComponent();
    }

    public override void DidAppear()
    {
        base.DidAppear();
        // The animation source is assigned each time the page appears, not in the constructor.
        AnimationView.Source = "dx_membership_upgrade_success_animation.lottie";
    }
}
