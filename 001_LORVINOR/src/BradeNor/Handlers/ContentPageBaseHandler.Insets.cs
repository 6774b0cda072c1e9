using LORVINOR.Forms;
using UIKit;

namespace BradeNor.Handlers;

public partial class ContentPageBaseHandler
{
    /// <summary>
    /// The page's safe-area insets, once its view has appeared, go to the page.
    /// </summary>
    public void SafeAreaChanged(Thickness inset) => (VirtualView as ContentPageBase)?.NotifyWindowInsetsChanged(inset);
}

/// <summary>
/// What the page that appears last set: its background colour.
/// </summary>
public static class PageContext
{
    public static UIColor PageBackgroundColor { get; set; }
}
