/*
 * Code-behind for a page whose layout comes entirely from XAML.
 */
namespace LORVINOR.Forms.DX.MembershipBenefits.Views;

public partial class DXMembershipBenefitsPage : ContentPageBase
{
    public DXMembershipBenefitsPage()
    {
        InitializeComponent();
    }
}
