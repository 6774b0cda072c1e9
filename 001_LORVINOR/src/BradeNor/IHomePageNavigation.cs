namespace BradeNor
{
    /// <summary>
    /// What the app's navigation asks of the home page when it comes back to it.
    /// </summary>
    public interface IHomePageNavigation
    {
        bool ActivateAnimation { set; }

        void ScrollToTop();

        void OnAppearTabBarScreen();
    }
}
