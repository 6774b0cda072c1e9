namespace LORVINOR.Forms;

public partial class DXClubSupportPage : ContentPageBase
{
}
