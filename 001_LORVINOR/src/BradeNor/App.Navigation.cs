using LORVINOR.Forms.Upgrade;

namespace BradeNor
{
    public partial class App
    {
        /// <summary>
        /// Goes to one of the app's main routes with its argument: the home route returns to the home page,
        /// and shows on it the popup the argument names.
        /// </summary>
        public static async Task NavigateToAsync(string route, string argument = null, object value = null)
        {
            if (route != MainRoutes.HomePopout)
                throw new ArgumentException($"No route {route}", nameof(route));
            var navigation = Shell.Current.Navigation;
            await navigation.PopToRootAsync();
            if (argument == Args.ExpandingHeroSource && value is ExpandingHeroSource.UpgradeSuccessfulPopup)
                await navigation.PushModalAsync(new DigitalUpgradeToMemberSuccessPage());
        }
    }

    /// <summary>
    /// The app's main routes.
    /// </summary>
    public static class MainRoutes
    {
        public const string HomePopout = "home-popout";
    }

    /// <summary>
    /// The names of the arguments the main routes take.
    /// </summary>
    public static class Args
    {
        public const string ExpandingHeroSource = nameof(ExpandingHeroSource);
    }

    /// <summary>
    /// What the home page shows expanded when it is reached.
    /// </summary>
    public enum ExpandingHeroSource
    {
        UpgradeSuccessfulPopup
    }
}
