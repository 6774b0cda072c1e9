using LORVINOR.Forms;

namespace BradeNor.BillingInfo.Views;

public partial class MakeAPaymentPage : ContentPageBase
{
}
