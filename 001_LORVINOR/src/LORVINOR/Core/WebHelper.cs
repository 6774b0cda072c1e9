namespace LORVINOR.Core
{
    public static class WebHelper
    {
        /// <summary>
        /// Opens the address outside the app, as the system opens links.
        /// </summary>
        public static void OpenAbsoluteUrl(Uri uri) => _ = Launcher.Default.OpenAsync(uri);
    }
}
