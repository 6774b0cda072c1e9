/*
 * Vertical layout whose constructor only runs InitializeComponent to build its content from its
 * markup.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;

namespace BradeNor.Features.Membership.Views;

public partial class MembershipPlanTreatment : VerticalStackLayout
{
	public MembershipPlanTreatment() => InitializeComponent();
}
