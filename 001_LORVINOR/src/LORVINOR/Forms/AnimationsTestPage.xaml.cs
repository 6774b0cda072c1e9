/*
 * Page code-behind that only builds its XAML-defined content when constructed.
 */
namespace LORVINOR.Forms;

public partial class AnimationsTestPage : ContentPageBase
{
    public AnimationsTestPage()
    {
        InitializeComponent();
    }
}
