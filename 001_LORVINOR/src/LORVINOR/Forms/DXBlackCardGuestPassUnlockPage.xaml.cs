/*
 * Code-behind for the guest pass unlock page; it only loads its XAML.
 */
namespace LORVINOR.Forms;

public partial class DXBlackCardGuestPassUnlockPage
{
    public DXBlackCardGuestPassUnlockPage()
    {
        InitializeComponent();
    }
}
