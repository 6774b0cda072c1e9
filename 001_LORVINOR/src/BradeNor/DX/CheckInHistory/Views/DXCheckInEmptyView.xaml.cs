/*
 * A vertical stack layout whose constructor only loads its XAML through InitializeComponent.
 */
using System.Runtime.CompilerServices;

namespace BradeNor.DX.CheckInHistory.Views;

public partial class DXCheckInEmptyView : VerticalStackLayout
{
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	public DXCheckInEmptyView()
	{
		InitializeComponent();
	}
}
