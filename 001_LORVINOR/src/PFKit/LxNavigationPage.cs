namespace PFKit
{
    /// <summary>
    /// The navigation page the app's flyout presents its pages in.
    /// </summary>
    public class LxNavigationPage : NavigationPage
    {
    }
}
