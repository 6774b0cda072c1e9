namespace LORVINOR.Forms;

public static class ScrollViewExtensions
{
    /// <summary>
    /// Scrolls until the element shows at the top.
    /// </summary>
    public static Task ScrollTo(this ScrollView scrollView, Element element) =>
        scrollView.ScrollToAsync(element, ScrollToPosition.Start, true);

    /// <summary>
    /// When the element is to show and scrolling is on, scrolls to the top, or to the element when the
    /// top does not hold it; answers whether the element shows.
    /// </summary>
    public static bool ScrollToTopOrFirstVisibleElement(this ScrollView scrollView, View element, bool isVisible, bool isEnabled)
    {
        if (isVisible && isEnabled && scrollView is not null)
            _ = element.Y < scrollView.Height ? scrollView.ScrollToAsync(0, 0, true) : scrollView.ScrollToAsync(element, ScrollToPosition.Start, true);
        return isVisible;
    }
}
