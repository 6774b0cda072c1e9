namespace LORVINOR.Forms
{
    /// <summary>
    /// A page that names itself in breadcrumbs and logs.
    /// </summary>
    public class PFBasePage : ContentPage
    {
        public virtual string FormattedName => string.IsNullOrEmpty(Title) ? GetType().Name : $"{GetType().Name}({Title})";

        /// <summary>
        /// The layout that holds the page's views.
        /// </summary>
        public View MainLayout => Content;

        /// <summary>
        /// The view that holds the page's body.
        /// </summary>
        public View BodyContainer => Content;
    }

    /// <summary>
    /// A page that sets how the window's status and navigation bars look while it shows.
    /// </summary>
    public interface ICustomizableWindowStyle
    {
        bool NavigationBarHidden { get; }
    }

    public static class ColorResources
    {
        public static readonly Color White_Plaid = Colors.White;
    }
}
