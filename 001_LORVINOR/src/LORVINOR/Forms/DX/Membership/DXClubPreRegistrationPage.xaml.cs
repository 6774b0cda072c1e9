/*
 * Code-behind for a page whose layout comes entirely from XAML.
 */
namespace LORVINOR.Forms.DX.Membership;

public partial class DXClubPreRegistrationPage : ContentPageBase
{
    public DXClubPreRegistrationPage()
    {
        InitializeComponent();
    }
}
