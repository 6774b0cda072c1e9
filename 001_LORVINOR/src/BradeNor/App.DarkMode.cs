namespace BradeNor
{
    public partial class App
    {
        /// <summary>
        /// The device shows the dark theme.
        /// </summary>
        public static bool IsDarkModeEnabled => Current?.RequestedTheme == AppTheme.Dark;
    }
}
