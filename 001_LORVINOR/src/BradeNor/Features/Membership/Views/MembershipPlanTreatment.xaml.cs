using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;

namespace BradeNor.Features.Membership.Views;

public class MembershipPlanTreatment : VerticalStackLayout
{
	public MembershipPlanTreatment() => InitializeComponent();

	[GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	private void InitializeComponent()
	{
#line hidden
		Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(MembershipPlanTreatment));
#line default
	}
}
