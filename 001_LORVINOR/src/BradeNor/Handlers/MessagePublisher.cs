namespace BradeNor.Handlers
{
    /// <summary>
    /// What happens to the app while it runs, as its views hear of it.
    /// </summary>
    public enum LifeCycleMessage
    {
        NotificationTapped,
        Resumed
    }

    /// <summary>
    /// Hands the app's life-cycle messages to the views that subscribed, held weakly.
    /// </summary>
    public class MessagePublisher
    {
        readonly List<(WeakReference<object> Recipient, Action<object, LifeCycleMessage> Handler)> _subscribers = new();

        public static MessagePublisher Default { get; } = new();

        public void Subscribe(object recipient, Action<object, LifeCycleMessage> handler)
        {
            lock (_subscribers)
                _subscribers.Add((new WeakReference<object>(recipient), handler));
        }

        public void Publish(LifeCycleMessage message)
        {
            List<(object, Action<object, LifeCycleMessage>)> alive;
            lock (_subscribers)
            {
                _subscribers.RemoveAll(s => !s.Recipient.TryGetTarget(out _));
                alive = _subscribers.Select(s => (s.Recipient.TryGetTarget(out var r) ? r : null, s.Handler)).Where(s => s.Item1 is not null).ToList();
            }
            foreach (var (recipient, handler) in alive)
                handler(recipient, message);
        }
    }
}
