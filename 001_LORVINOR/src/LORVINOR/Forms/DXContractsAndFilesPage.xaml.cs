namespace LORVINOR.Forms;

public partial class DXContractsAndFilesPage
{
}
