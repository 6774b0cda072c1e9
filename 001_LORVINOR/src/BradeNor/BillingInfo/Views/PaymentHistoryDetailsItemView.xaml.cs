/*
 * Content view whose code-behind only loads its markup and adds no logic.
 */
namespace BradeNor.BillingInfo.Views;

public partial class PaymentHistoryDetailsItemView : ContentView
{
    public PaymentHistoryDetailsItemView()
    {
        InitializeComponent();
    }
}
