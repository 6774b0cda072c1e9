/*
 * Locked-guest keytag view that loads its XAML and stays responsive to touch input.
 */
namespace LORVINOR.Forms;

public partial class DXKeytagLockedGuest
{
    public DXKeytagLockedGuest()
    {
        InitializeComponent();

        InputTransparent = false;
    }
}
