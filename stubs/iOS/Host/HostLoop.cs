// Part of the iOS host stand-in: the app's main thread. Work posted to it (async continuations,
// dispatcher calls, timer ticks) runs here; Settle runs it until the app is idle.
using System.Collections.Concurrent;
using System.Diagnostics;
using Microsoft.Maui.Dispatching;
using ObjCRuntime;

namespace iOS.Host;

public sealed class HostLoop : SynchronizationContext
{
    readonly BlockingCollection<(SendOrPostCallback Callback, object State, bool Background)> _queue = new();
    readonly int _threadId = Environment.CurrentManagedThreadId;
    static int s_activeRequests;
    // Responses in whose awaiting code has not been posted to the main thread yet, and when the last came.
    static int s_unpostedResponses;
    static long s_lastResponseTicks;

    static HostLoop() => DiagnosticListener.AllListeners.Subscribe(new HttpRequestCounter());

    public static HostLoop Current { get; private set; }

    public HostLoop() => Current = this;

    /// <summary>How long the app must stay without work before the screen is drawn.</summary>
    public TimeSpan Quiet { get; set; } = TimeSpan.FromMilliseconds(
        int.TryParse(Environment.GetEnvironmentVariable("IOS_HOST_QUIET_MS"), out var ms) ? ms : 300);

    public bool IsMainThread => Environment.CurrentManagedThreadId == _threadId;

    public override void Post(SendOrPostCallback d, object state)
    {
        // Work posted from another thread is taken for the continuation of a response that came in.
        for (int n; !IsMainThread && (n = Volatile.Read(ref s_unpostedResponses)) > 0;)
            if (Interlocked.CompareExchange(ref s_unpostedResponses, n - 1, n) == n)
                break;
        _queue.Add((d, state, false));
    }

    /// <summary>Posts work that does not keep the app busy, such as a repeating timer's tick.</summary>
    public void PostBackground(Action action) => _queue.Add((_ => action(), null, true));

    public override void Send(SendOrPostCallback d, object state)
    {
        if (IsMainThread)
        {
            d(state);
            return;
        }
        using var done = new ManualResetEventSlim();
        Post(_ => { try { d(state); } finally { done.Set(); } }, null);
        done.Wait();
    }

    public override SynchronizationContext CreateCopy() => this;

    /// <summary>Runs the action on the main thread, then the work it starts until the app is idle.</summary>
    public void Run(Action action)
    {
        Invoke(action);
        Settle();
    }

    public void Settle()
    {
        var deadline = DateTime.UtcNow.AddSeconds(30);
        var lastWork = DateTime.UtcNow;
        while (DateTime.UtcNow < deadline)
        {
            if (_queue.TryTake(out var item, 20))
            {
                Invoke(() => item.Callback(item.State));
                if (!item.Background)
                    lastWork = DateTime.UtcNow;
            }
            else if (Volatile.Read(ref s_activeRequests) > 0 || AwaitsResponseContinuation)
                lastWork = DateTime.UtcNow;
            else if (DateTime.UtcNow - lastWork >= Quiet)
                return;
        }
    }

    /// <summary>
    /// A response came in and the code awaiting it has not run yet; a few seconds at most, for code that
    /// goes on without the main thread.
    /// </summary>
    static bool AwaitsResponseContinuation => Volatile.Read(ref s_unpostedResponses) > 0
        && DateTime.UtcNow.Ticks - Volatile.Read(ref s_lastResponseTicks) < 5 * TimeSpan.TicksPerSecond;

    static void Invoke(Action action)
    {
        try
        {
            action();
        }
        catch (Exception ex)
        {
            // As on the device, an exception that reaches the run loop goes to the runtime's handlers.
            Runtime.OnMarshalManagedException(ex);
            Console.Error.WriteLine($"[host] unhandled: {ex}");
        }
    }

    sealed class HttpRequestCounter : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
    {
        public void OnNext(DiagnosticListener listener)
        {
            if (listener.Name == "HttpHandlerDiagnosticListener")
                listener.Subscribe(this, name => name.StartsWith("System.Net.Http.HttpRequestOut", StringComparison.Ordinal));
        }

        public void OnNext(KeyValuePair<string, object> evt)
        {
            if (evt.Key.EndsWith(".Start", StringComparison.Ordinal))
                Interlocked.Increment(ref s_activeRequests);
            else if (evt.Key.EndsWith(".Stop", StringComparison.Ordinal))
            {
                Volatile.Write(ref s_lastResponseTicks, DateTime.UtcNow.Ticks);
                Interlocked.Increment(ref s_unpostedResponses);
                Interlocked.Decrement(ref s_activeRequests);
            }
        }

        public void OnCompleted() { }
        public void OnError(Exception error) { }
    }
}

sealed class HostDispatcher(HostLoop loop) : IDispatcher, IDispatcherProvider
{
    public bool IsDispatchRequired => !loop.IsMainThread;

    public bool Dispatch(Action action)
    {
        loop.Post(_ => action(), null);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => loop.Post(_ => action(), null));
        return true;
    }

    public IDispatcherTimer CreateTimer() => new HostTimer(loop);

    public IDispatcher GetForCurrentThread() => this;

    sealed class HostTimer(HostLoop loop) : IDispatcherTimer
    {
        Timer _timer;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => _timer is not null;
        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            var period = IsRepeating ? Interval : Timeout.InfiniteTimeSpan;
            _timer = new Timer(_ => loop.PostBackground(OnTick), null, Interval, period);
        }

        void OnTick()
        {
            if (!IsRunning)
                return;
            if (!IsRepeating)
                Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }

        public void Stop()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }
}
