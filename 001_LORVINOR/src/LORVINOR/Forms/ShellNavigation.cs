namespace LORVINOR.Forms
{
    /// <summary>
    /// A place in the app's shell to go to: its route (and the page over it), the values the page
    /// takes, and where back leads from there.
    /// </summary>
    public class ShellNavigationPath
    {
        public ShellNavigationPath(string path, string pagePath = null, IDictionary<string, object> parameters = null, string backNavigationPath = null)
        {
            Path = path;
            PagePath = pagePath;
            Parameters = parameters ?? new Dictionary<string, object>();
            BackNavigationPath = backNavigationPath;
        }

        public ShellNavigationPath(string path, IDictionary<string, object> parameters) : this(path, null, parameters)
        {
        }

        public string Path { get; }

        public string PagePath { get; }

        public IDictionary<string, object> Parameters { get; }

        public string BackNavigationPath { get; }
    }

    /// <summary>
    /// The routes of the app's shell the membership's pages go to.
    /// </summary>
    public static class PagePaths
    {
        public const string Home = nameof(Home);
        public const string Dashboard = nameof(Dashboard);
        public const string WorkoutHome = nameof(WorkoutHome);
        public const string WorkoutCategoriesPage = nameof(WorkoutCategoriesPage);
        public const string WateBackNavigationPath = "..";
        public const string BlackCardHome = nameof(BlackCardHome);
        public const string GuestPassPage = nameof(GuestPassPage);
        public const string DXCreateGuestPass = nameof(DXCreateGuestPass);
    }

    /// <summary>
    /// Names the app's pages share.
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>
        /// The tab a page opens on, among the values it is given.
        /// </summary>
        public const string SelectedTabValueKey = "SelectedTab";
    }

    public abstract partial class ViewModelBase
    {
        /// <summary>
        /// Goes to the route with the page's values, then to the page over it where the path names one.
        /// </summary>
        protected async Task NavigateTo(ShellNavigationPath path)
        {
            await Shell.Current.GoToAsync(path.Path, new Dictionary<string, object>(path.Parameters));
            if (path.PagePath is not null)
                await Shell.Current.GoToAsync(path.PagePath, new Dictionary<string, object>(path.Parameters));
        }
    }
}
