using LORVINOR.Forms;

namespace BradeNor.DX.BillingInfo;

public partial class ZNSubmitPaymentPage : ContentPageBase
{
}
