using LORVINOR.Forms;

namespace BradeNor.BillingInfo.Views;

public partial class PaymentHistoryPage : ContentPageBase
{
    public void ShowYearSelector()
    {
        // Focusing the picker opens year selection. Callers use this because the page has no
        // handler of its own that opens it.
        YearPicker.Focus();
    }
}
