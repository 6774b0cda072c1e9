namespace BradeNor
{
    public partial class App
    {
        /// <summary>
        /// The shell that hosts the app's pages.
        /// </summary>
        public static Shell Shell => Microsoft.Maui.Controls.Shell.Current;
    }
}
