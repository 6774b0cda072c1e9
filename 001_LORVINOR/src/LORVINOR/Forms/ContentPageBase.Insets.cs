namespace LORVINOR.Forms
{
    public partial class ContentPageBase
    {
        /// <summary>
        /// The page's handler tells the page its window insets.
        /// </summary>
        internal void NotifyWindowInsetsChanged(Thickness inset) => OnWindowInsetsChanged(inset);
    }
}
