namespace BradeNor.Extensions
{
    public static class FuncExtensions
    {
        /// <summary>
        /// Runs the action on the main thread (at once when already there).
        /// </summary>
        public static void PlatformInvokeOnMainThread(Action action) => MainThread.BeginInvokeOnMainThread(action);
    }
}
