/*
 * Builds the guest pass page from its markup.
 */
namespace LORVINOR.Forms;

public partial class DXGuestPassPage
{
    public DXGuestPassPage()
    {
        InitializeComponent();
    }
}
