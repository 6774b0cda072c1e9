/*
 * Wires the billing-info view model to its controls. Each watched property is handed to a handler
 * that copies the new value into the balance sub-view or the error controls. Changes to State
 * rebuild the view through SetView. The subscriptions are made once, right after
 * InitializeComponent, so the named controls exist before any handler can run.
 */
using Color = Microsoft.Maui.Graphics.Color;

namespace LORVINOR.Forms;

public partial class DXBillingInfoView : ContentView
{
    public DXBillingInfoView()
    {
        InitializeComponent();

        ViewModel.WhenPropertyChanged(nameof(ViewModel.State), _ => SetView());

        // A null total is shown as 0.
        ViewModel.WhenPropertyChanged(nameof(ViewModel.TotalBalance), (_, total) => BalanceView.TotalBalance = total ?? 0);
        // A due date earlier than the current time gets the first colour, and any other date gets
        // the second.
        ViewModel.WhenPropertyChanged(nameof(ViewModel.InvoiceItemDisplayDueDate), (_, date) => BalanceView.InvoiceDueDateTextColor = (date < DateTime.Now ? Color.FromArgb("#B30838") : Color.FromArgb("#FDBB23")));
        ViewModel.WhenPropertyChanged(nameof(ViewModel.Invoices), (_, invoices) =>
        {
            BalanceView.Invoices = invoices;

            // Cases are tested from the top, so order matters: 150 invoices show the warning, 3
            // show the total label, and an empty or null list shows the no-invoice text.
            switch (invoices)
            {
                case { Count: > 100 }:
                    BalanceView.BalanceText = UiResources.PaymentsListWarning;
                    break;
                case { Count: > 0 }:
                    BalanceView.BalanceText = Localization["TotalBalance"];
                    break;
                default:
                    BalanceView.BalanceText = Localization["BillingInfo.Payment.NoInvoice"];
                    break;
            }
        });

        // These handlers set the error image, the text and the retry button's visibility, each
        // following its own view model property.
        ViewModel.WhenPropertyChanged(nameof(ViewModel.Image), (_, image) => ErrorImage.Source = image);
        ViewModel.WhenPropertyChanged(nameof(ViewModel.ErrorLabel), (_, label) => ErrorLabel.Text = label);
        ViewModel.WhenPropertyChanged(nameof(ViewModel.IsErrorImageVisible), (_, visible) => ErrorImage.IsVisible = visible);
        ViewModel.WhenPropertyChanged(nameof(ViewModel.IsErrorLabelVisible), (_, visible) => ErrorLabel.IsVisible = visible);
        ViewModel.WhenPropertyChanged(nameof(ViewModel.IsErrorRetryVisible), (_, visible) => RetryButton.IsVisible = visible);
    }
}
