/*
 * Code-behind for a Grid-based view that only loads its XAML layout.
 */
namespace BradeNor.DX.BillingInfo.MX.Views;

public partial class AddCreditCardView : Grid
{
    public AddCreditCardView()
    {
        InitializeComponent();
    }
}
