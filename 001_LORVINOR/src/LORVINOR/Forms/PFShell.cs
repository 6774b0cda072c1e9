using LORVINOR.Core;
using Serilog;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The shell that hosts the app's root page; navigation inside it goes through Shell.Current.
    /// </summary>
    public class PFShell : Shell
    {
        public PFShell(Page rootPage)
        {
            Items.Add(new ShellContent { Content = rootPage, Route = rootPage.GetType().Name });
        }

        public void OnBackgrounding() => Log.Information("Backgrounding on {Page}", CurrentPage?.GetType().Name);

        public void OnStopped() => Log.Information("Stopped on {Page}", CurrentPage?.GetType().Name);

        /// <summary>
        /// Keeps where the member navigated to, for breadcrumbs.
        /// </summary>
        protected override void OnNavigated(ShellNavigatedEventArgs args)
        {
            base.OnNavigated(args);
            RouteHistory.NavigatedTo = new RouteEntry(
                CurrentPage?.GetType().Name,
                Navigation.NavigationStack.Select(page => page?.GetType().Name ?? CurrentItem?.CurrentItem?.Route).ToList());
        }
    }
}
