/*
 * Code-behind whose constructor only builds the view's XAML-defined controls.
 */
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms;

public partial class DXMembershipInfoView
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DXMembershipInfoView()
    {
        InitializeComponent();
    }
}
