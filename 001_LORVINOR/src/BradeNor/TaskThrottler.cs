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

        DateTime _nextStart = DateTime.MinValue;

        public TaskThrottler(int milliseconds) : this(TimeSpan.FromMilliseconds(milliseconds))
        {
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

        /// <summary>
        /// Runs the work at once when none started within the interval, else at the interval's end; a
        /// later call cancels the work of the one before.
        /// </summary>
        public async Task ExecuteAsync(Func<CancellationToken, Task> work)
        {
            var pending = new CancellationTokenSource();
            Interlocked.Exchange(ref _pending, pending)?.Cancel();
            TimeSpan wait;
            lock (this)
            {
                var now = DateTime.UtcNow;
                wait = _nextStart > now ? _nextStart - now : TimeSpan.Zero;
                _nextStart = (wait > TimeSpan.Zero ? _nextStart : now) + _interval;
            }

            try
            {
                if (wait > TimeSpan.Zero)
                    await Task.Delay(wait, pending.Token);
                IsRunning = true;
                StateChanged?.Invoke(this, EventArgs.Empty);
                await work(pending.Token);
            }
            catch (OperationCanceledException) when (pending.IsCancellationRequested)
            {
            }
            finally
            {
                if (IsRunning)
                {
                    IsRunning = false;
                    StateChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Whether throttled work runs now; StateChanged tells when it starts and when it ends.
        /// </summary>
        public bool IsRunning { get; private set; }

        public event EventHandler StateChanged;

        /// <summary>
        /// As ExecuteAsync, for work that takes no cancellation.
        /// </summary>
        public Task ThrottleAsync(Func<Task> work) => ExecuteAsync(_ => work());

        public void Stop() => Interlocked.Exchange(ref _pending, null)?.Cancel();
    }
}
