/*
 * Button-based filter item whose code-behind only loads its markup.
 */
using LORVINOR.Forms;

namespace BradeNor.BillingInfo.Views;

public partial class PaymentHistoryFilterItemView : DXButton
{
    public PaymentHistoryFilterItemView()
    {
        InitializeComponent();
    }
}
