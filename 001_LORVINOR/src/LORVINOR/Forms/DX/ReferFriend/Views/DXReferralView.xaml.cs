/*
 * A Border-based view whose constructor only loads its XAML layout.
 */
namespace LORVINOR.Forms.DX.ReferFriend.Views;

public partial class DXReferralView : Border
{
	public DXReferralView()
	{
		InitializeComponent();
    }
}
