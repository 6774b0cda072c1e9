/*
 * Payment page that receives an already built view model and binds it once its markup is loaded.
 */
using LORVINOR.Forms;

namespace BradeNor.BillingInfo.Views;

public partial class MakeAPaymentPage : ContentPageBase
{
    public MakeAPaymentPage(BradeNor.BillingInfo.ViewModels.MakeAPaymentViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
