namespace BradeNor.CustomControls;

public static class LayoutExtensions
{
    /// <summary>
    /// The width of the layout's widest child laid out so far, or null before any is.
    /// </summary>
    public static double? GetGreaterWidth(this Layout layout) =>
        layout.Children.OfType<VisualElement>().Select(child => child.Width).Where(width => width > 0).DefaultIfEmpty().Max() is var width and > 0 ? width : null;
}
