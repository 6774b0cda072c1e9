/*
 * Code-behind for the hero debug page; it only loads the page's XAML.
 */
using LORVINOR.Forms.Debug.CtaTemplateDebug.Views;

namespace LORVINOR.Forms.Debug;

public partial class HeroDebugPage : CtaDebugPageBase
{
    public HeroDebugPage()
	{
		InitializeComponent();
    }
}
