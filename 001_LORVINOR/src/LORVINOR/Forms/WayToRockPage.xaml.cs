/*
 * Page code-behind that only loads its XAML layout.
 */
namespace LORVINOR.Forms;

public partial class WayToRockPage
{
    public WayToRockPage()
    {
        InitializeComponent();
    }
}
