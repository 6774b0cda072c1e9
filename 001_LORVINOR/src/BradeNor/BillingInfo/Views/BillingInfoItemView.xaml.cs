/*
 * Bordered item view whose write-only Text passes the string straight to the Root element from its
 * markup.
 */
using BradeNor.CustomControls;

namespace BradeNor.BillingInfo.Views;

public partial class BillingInfoItemView : ExtendedBorder
{
    public BillingInfoItemView()
    {
        InitializeComponent();
    }

    public string Text { set => Root.Text = value; }
}
