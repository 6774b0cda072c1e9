namespace BradeNor
{
    /// <summary>
    /// Runs an action once calls have stopped for the throttler's interval: each call replaces the one
    /// still waiting, and Stop drops it.
    /// </summary>
    public class TaskThrottler
    {
        readonly TimeSpan _interval;
        CancellationTokenSource _pending;

        TaskThrottler(TimeSpan interval)
        {
            _interval = interval;
        }

        public static TaskThrottler Create(int milliseconds) => new(TimeSpan.FromMilliseconds(milliseconds));

        public void Invoke(Action action)
        {
            var pending = new CancellationTokenSource();
            Interlocked.Exchange(ref _pending, pending)?.Cancel();
            Task.Delay(_interval, pending.Token).ContinueWith(_ => MainThread.BeginInvokeOnMainThread(() =>
            {
                if (!pending.IsCancellationRequested)
                    action();
            }), TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        public void Stop() => Interlocked.Exchange(ref _pending, null)?.Cancel();
    }
}
