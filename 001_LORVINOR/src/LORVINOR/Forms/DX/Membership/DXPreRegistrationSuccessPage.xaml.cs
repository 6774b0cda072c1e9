/*
 * Code-behind for the pre-registration success page, which only loads its XAML.
 */
namespace LORVINOR.Forms.DX.Membership;

public partial class DXPreRegistrationSuccessPage
{
    public DXPreRegistrationSuccessPage()
    {
        InitializeComponent();
    }
}
