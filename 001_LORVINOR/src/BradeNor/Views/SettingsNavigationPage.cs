namespace BradeNor.Views
{
    /// <summary>
    /// The navigation of pages opened from the settings, over the app.
    /// </summary>
    public class SettingsNavigationPage(Page root) : NavigationPage(root)
    {
    }
}
