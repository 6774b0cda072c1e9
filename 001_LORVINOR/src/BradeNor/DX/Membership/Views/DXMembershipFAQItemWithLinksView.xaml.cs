/*
 * Vertical stack layout for an FAQ item, built from its markup by InitializeComponent.
 */
using LORVINOR.Forms.DX.Membership;

namespace BradeNor.DX.Membership.Views;

public partial class DXMembershipFAQItemWithLinksView : VerticalStackLayout
{
	public DXMembershipFAQItemWithLinksView()
	{
		InitializeComponent();
	}
}
