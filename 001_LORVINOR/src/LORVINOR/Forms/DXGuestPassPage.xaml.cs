namespace LORVINOR.Forms;

public partial class DXGuestPassPage
{
}
