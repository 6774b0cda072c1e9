/*
 * Shows a custom detail for the view model's Preview whenever that property changes. On page
 * cleanup it stops listening and gives the billing info view a fresh view model.
 */
using System.ComponentModel;

namespace LORVINOR.Forms;

public partial class DXViewBillingInfoPage
{
    protected override void OnPageCleanup()
    {
        base.OnPageCleanup();
        ViewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        // Replacing a view's view model is UI work, so it is queued on the main thread.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            BillingInfoView.ViewModel = new SetPaymentInformationViewModel().SetUp();
        });
    }

    private void ViewModelOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(DXViewBillingInfoViewModel.Preview))
            return;

        this.CreateCustomDetail(ViewModel.Preview);
    }
}
