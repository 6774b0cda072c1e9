namespace LORVINOR.Forms;

public partial class WayToRockPage
{
}
