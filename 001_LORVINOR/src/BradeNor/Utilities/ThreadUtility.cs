namespace BradeNor.Utilities
{
    public static class ThreadUtility
    {
        /// <summary>
        /// Runs the action on the main thread: at once when on it, else queued to it.
        /// </summary>
        public static void EnsureInvokedOnMainThread(Action action)
        {
            if (MainThread.IsMainThread)
                action();
            else
                MainThread.BeginInvokeOnMainThread(action);
        }
    }
}
