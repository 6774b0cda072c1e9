namespace LORVINOR.Forms.Debug.CtaTemplateDebug.Views;

/// <summary>
/// The page of a CTA debug view model: its XAML names the view model and shows the groups it loads.
/// </summary>
public class CtaDebugPageBase : ContentPageBase
{
}
