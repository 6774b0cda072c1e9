namespace LORVINOR.Forms;

public partial class DXKeytagPage
{
}
