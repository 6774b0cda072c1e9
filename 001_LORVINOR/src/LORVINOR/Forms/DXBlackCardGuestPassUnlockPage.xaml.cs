namespace LORVINOR.Forms;

public partial class DXBlackCardGuestPassUnlockPage
{
}
