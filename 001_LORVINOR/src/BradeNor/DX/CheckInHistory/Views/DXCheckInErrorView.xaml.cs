/*
 * A ConnectionErrorView subclass whose constructor only loads its own XAML through
 * InitializeComponent.
 */
using System.Runtime.CompilerServices;
using LORVINOR.Forms.CustomControls;

namespace BradeNor.DX.CheckInHistory.Views;

public partial class DXCheckInErrorView : ConnectionErrorView
{
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
	public DXCheckInErrorView()
	{
		InitializeComponent();
	}
}
