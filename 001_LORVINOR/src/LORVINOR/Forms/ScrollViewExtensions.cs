namespace LORVINOR.Forms;

public static class ScrollViewExtensions
{
    /// <summary>
    /// Scrolls until the element shows at the top.
    /// </summary>
    public static Task ScrollTo(this ScrollView scrollView, Element element) =>
        scrollView.ScrollToAsync(element, ScrollToPosition.Start, true);
}
