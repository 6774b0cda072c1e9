namespace LORVINOR.Core
{
    /// <summary>
    /// The app as the platform code sees it.
    /// </summary>
    public static class ApplicationService
    {
        /// <summary>
        /// The page the member sees: the top modal page, else the window's page down to its shown child.
        /// </summary>
        public static Page GetPageFromCurrentPage()
        {
            var window = Application.Current.Windows[0];
            var page = window.Navigation.ModalStack.LastOrDefault() ?? window.Page;
            return page is Shell shell ? shell.CurrentPage : page;
        }
    }
}
