/*
 * Keeps a bounded, shared history of recent breadcrumb messages. Breadcrumb adds a message under a
 * lock and Breadcrumbs returns a list copy taken under the same lock, so readers never see a
 * half-finished update. Each message is also written to the Serilog debug log.
 */
using Serilog;

namespace LORVINOR.Core
{
    /// <summary>
    /// Keeps the last breadcrumbs of what the member did, for crash reports.
    /// </summary>
    public class EventLogger
    {
        const int MaxBreadcrumbs = 100;
        readonly Queue<string> _breadcrumbs = new();

        public static EventLogger Instance { get; } = new();

        public IReadOnlyCollection<string> Breadcrumbs
        {
            get
            {
                lock (_breadcrumbs)
                    return _breadcrumbs.ToList();
            }
        }

        public void Breadcrumb(string message)
        {
            lock (_breadcrumbs)
            {
                _breadcrumbs.Enqueue(message);
                // Only one message is added per call, so one Dequeue keeps the count at 100: the
                // 101st message pushes out the first.
                if (_breadcrumbs.Count > MaxBreadcrumbs)
                    _breadcrumbs.Dequeue();
            }
            Log.Debug("Breadcrumb: {Message}", message);
        }
    }
}
