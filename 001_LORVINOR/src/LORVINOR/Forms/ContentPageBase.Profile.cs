namespace LORVINOR.Forms;

public partial class ContentPageBase
{
    /// <summary>
    /// The height of the status bar over the page: the window's top inset.
    /// </summary>
    protected double StatusBarHeight => BradeNor.Global.LastKnownWindowInsets.Top;
}
