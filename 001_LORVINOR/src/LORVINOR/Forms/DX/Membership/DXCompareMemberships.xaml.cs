/*
 * Code-behind for a content view that only loads its XAML layout.
 */
namespace LORVINOR.Forms.DX.Membership;

public partial class DXCompareMemberships : ContentView
{
    public DXCompareMemberships()
    {
        InitializeComponent();
    }
}
