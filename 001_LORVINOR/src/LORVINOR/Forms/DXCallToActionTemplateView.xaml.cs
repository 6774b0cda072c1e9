/*
 * A Border whose content comes from its XAML through InitializeComponent.
 */
using Microsoft.Maui.Controls.Shapes;

namespace LORVINOR.Forms;

public partial class DXCallToActionTemplateView : Border
{
    public DXCallToActionTemplateView()
    {
        InitializeComponent();
    }
}
