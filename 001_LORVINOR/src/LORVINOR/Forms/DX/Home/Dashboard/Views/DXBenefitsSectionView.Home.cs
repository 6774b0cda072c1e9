/*
 * Sets the guest pass lock's command to the new binding context's LockedCommand, and clears it
 * when the context is not a DXBenefitsSectionViewModel.
 */
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXBenefitsSectionView
{
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        GuestPassLock.Command = (BindingContext as DXBenefitsSectionViewModel)?.LockedCommand;
    }
}
