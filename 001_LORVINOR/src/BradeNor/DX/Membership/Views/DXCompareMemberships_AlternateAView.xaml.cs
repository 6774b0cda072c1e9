/*
 * Vertical stack layout whose children are built from its markup by InitializeComponent.
 */
namespace BradeNor.DX.Membership.Views;

public partial class DXCompareMemberships_AlternateAView : VerticalStackLayout
{
	public DXCompareMemberships_AlternateAView()
	{
		InitializeComponent();
	}
}
