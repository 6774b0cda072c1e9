using LORVINOR.Forms;

namespace BradeNor.DX.FAQ.Views;

/// <summary>
/// One FAQ section's page on the web.
/// </summary>
public partial class FAQCategoryPage : ContentPageBase
{
    public FAQCategoryPage()
    {
        InitializeComponent();
    }
}
