/*
 * Code-behind for a bordered billing alert item; it only loads its markup.
 */
using BradeNor.CustomControls;

namespace BradeNor.BillingInfo.Views;

public partial class BillingAlertItemView : ExtendedBorder
{
    public BillingAlertItemView()
    {
        InitializeComponent();
    }
}
