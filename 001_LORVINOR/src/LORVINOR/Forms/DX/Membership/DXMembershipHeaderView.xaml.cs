/*
 * A vertical stack view whose content is built from its markup.
 */
namespace LORVINOR.Forms.DX.Membership;

public partial class DXMembershipHeaderView : VerticalStackLayout
{
	public DXMembershipHeaderView()
	{
		InitializeComponent();
	}
}
