/*
 * Creates the support request page with a view model that holds a reference back to this page.
 */
using LORVINOR.Forms;

namespace BradeNor.DX.Support;

public partial class DXSupportRequestPage
{
    public DXSupportRequestPage()
    {
        InitializeComponent();
        BindingContext = new DXSupportRequestViewModel { AttachedPage = this };
    }
}
