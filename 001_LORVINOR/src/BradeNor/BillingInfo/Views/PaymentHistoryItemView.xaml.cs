/*
 * Grid-based payment history row whose code-behind only loads its markup.
 */
namespace BradeNor.BillingInfo.Views;

public partial class PaymentHistoryItemView : Grid
{
    public PaymentHistoryItemView()
    {
        InitializeComponent();
    }
}
