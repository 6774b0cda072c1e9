/*
 * Keytag page that loads its XAML and binds to a newly created DXKeytagViewModel.
 */
namespace LORVINOR.Forms;

public partial class DXKeytagPage
{
    public DXKeytagPage()
    {
        InitializeComponent();
        BindingContext = new DXKeytagViewModel();
    }
}
