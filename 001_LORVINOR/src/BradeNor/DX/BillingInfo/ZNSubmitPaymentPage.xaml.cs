namespace BradeNor.DX.BillingInfo;

public partial class ZNSubmitPaymentPage : ContentPageBase
{
}
