/*
 * Code-behind for a ContentView that only loads its XAML layout.
 */
namespace LORVINOR.Forms;

public partial class DXRemoteSubscriptionInfoXaml : ContentView
{
    public DXRemoteSubscriptionInfoXaml()
    {
        InitializeComponent();
    }
}
