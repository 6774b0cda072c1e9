namespace BradeNor.HeaderBar
{
    /// <summary>
    /// The bar at the top of a page, over its content; the page's title shows in the navigation bar.
    /// </summary>
    public class DXHeaderBar : Grid
    {
    }
}
