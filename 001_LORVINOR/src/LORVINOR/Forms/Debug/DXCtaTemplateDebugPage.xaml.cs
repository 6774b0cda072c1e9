/*
 * Code-behind for the call-to-action template debug page; it only loads the page's XAML.
 */
using LORVINOR.Forms.Debug.CtaTemplateDebug.Views;

namespace LORVINOR.Forms.Debug;

public partial class DXCtaTemplateDebugPage : CtaDebugPageBase
{
    public DXCtaTemplateDebugPage()
	{
		InitializeComponent();
	}
}
