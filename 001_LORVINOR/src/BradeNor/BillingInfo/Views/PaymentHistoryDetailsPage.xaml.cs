/*
 * Payment history details page whose view model is built from ViewModelBase.LocalPageData.
 */
using LORVINOR.Forms;

namespace BradeNor.BillingInfo.Views;

public partial class PaymentHistoryDetailsPage : ContentPageBase
{
    public PaymentHistoryDetailsPage()
    {
        InitializeComponent();
        // The cast fails if LocalPageData holds a different type, so the details data must be
        // stored there before this page is created.
        BindingContext = new BradeNor.BillingInfo.ViewModels.PaymentHistoryDetailsViewModel(
            (LORVINOR.Forms.BillingInfo.Models.PaymentHistoryDetailsPageData)ViewModelBase.LocalPageData);
    }
}
