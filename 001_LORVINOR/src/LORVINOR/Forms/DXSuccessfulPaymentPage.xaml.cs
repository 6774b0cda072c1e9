namespace LORVINOR.Forms;

public partial class DXSuccessfulPaymentPage
{
}
