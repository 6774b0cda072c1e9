/*
 * Code-behind for a support page derived from ContentPageBase that only loads its XAML.
 */
namespace LORVINOR.Forms;

public partial class DXClubSupportPage : ContentPageBase
{
    public DXClubSupportPage()
    {
        InitializeComponent();
    }
}
