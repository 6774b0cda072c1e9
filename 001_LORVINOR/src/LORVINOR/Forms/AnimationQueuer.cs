namespace LORVINOR.Forms
{
    /// <summary>
    /// Runs the app's queued animations one after another, in the order they were queued, on the
    /// main thread.
    /// </summary>
    public static class AnimationQueuer
    {
        static readonly object s_lock = new();
        static Task s_last = Task.CompletedTask;

        public static void QueueAnimation(Func<Task> animation)
        {
            lock (s_lock)
                s_last = s_last.ContinueWith(_ => MainThread.InvokeOnMainThreadAsync(animation)).Unwrap();
        }
    }
}
