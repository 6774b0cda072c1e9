/*
 * View that shows a balance, an invoice list and a due-date colour through write-only setters that
 * push values straight into its named XAML controls.
 */
using System.Collections;
using BradeNor.DX.BillingInfo.Models;
using Color = Microsoft.Maui.Graphics.Color;

namespace LORVINOR.Forms;

public partial class DXBalanceView : ContentView
{
    public DXBalanceView()
    {
        InitializeComponent();
    }

    public IEnumerable Invoices
    {
        set
        {
            InvoicesView.ItemsSource = value;

            // Padding depends on the list: any items give no padding, an empty list adds 20 at the
            // bottom, and a non-list value keeps this view's own Padding.
            DefaultView.Padding = value switch
            {
                IList { Count: > 0 } => new Thickness(0, 0, 0, 0),
                IList { Count: 0 } => new Thickness(0, 0, 0, 20),
                _ => Padding,
            };
        }
    }

    public decimal TotalBalance { set => TotalBalanceLabel.Text = value.ToCurrency(); }

    public Color InvoiceDueDateTextColor { set => InvoiceDueDateLabel.TextColor = value; }

    public string BalanceText { set => TotalBalanceText.Text = value; }
}
