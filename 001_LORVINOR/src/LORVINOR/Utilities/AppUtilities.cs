namespace LORVINOR.Utilities
{
    public static class AppUtilities
    {
        /// <summary>
        /// Runs the action on the main thread.
        /// </summary>
        public static void MainThread(Action action) => Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(action);
    }
}
