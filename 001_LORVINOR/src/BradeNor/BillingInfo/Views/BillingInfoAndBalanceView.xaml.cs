/*
 * Scrollable billing and balance view; tapping the total balance header opens or closes the
 * TotalBalanceExpander from the markup.
 */
using LORVINOR.Forms;
using BradeNor.BillingInfo.ViewModels;
using BradeNor.CustomControls;

namespace BradeNor.BillingInfo.Views;

public partial class BillingInfoAndBalanceView : ExtendedScrollView
{
    public BillingInfoAndBalanceView()
    {
        InitializeComponent();
    }

    void TapGestureRecognizer_OnTapped(object sender, TappedEventArgs e)
    {
        // Toggles, so each tap reverses whatever state the expander was left in.
        TotalBalanceExpander.IsExpanded = !TotalBalanceExpander.IsExpanded;
    }
}
