/*
 * Billing summary page that builds its own view model from the payment method and prepay flag it
 * is given, plus the IPFX and localization services resolved from the dependency container.
 */
using LORVINOR.Forms;

namespace BradeNor.BillingInfo.Views;

public partial class BillingSummaryPage : ContentPageBase
{
    public BillingSummaryPage(LORVINOR.Models.DTO.PFX.CdeService.PfxPaymentMethod recurringPaymentMethod, bool isPrepay)
    {
        InitializeComponent();
        BindingContext = new BradeNor.BillingInfo.ViewModels.BillingSummaryViewModel(recurringPaymentMethod, isPrepay,
            DependencyContainer.Resolve<LORVINOR.Core.IPFX>(), DependencyContainer.Resolve<LORVINOR.Core.ILocalizationResourceManager>());
    }
}
