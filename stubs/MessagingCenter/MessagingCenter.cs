// Stand-in for MAUI's MessagingCenter (internal in Microsoft.Maui.Controls 10): subscribers register a
// callback by message name and sender type (and argument type); Send calls those still alive.
// Subscribers are held weakly, so a subscription does not keep its page or view model alive.
namespace Microsoft.Maui.Controls;

public static class MessagingCenter
{
    sealed record Subscription(WeakReference Subscriber, object Source, Action<object, object> Callback);

    static readonly Dictionary<(string Message, Type Sender, Type Args), List<Subscription>> subscriptions = new();

    /// <summary>
    /// A null callback is not rejected here, so it fails only when a message arrives, unlike MAUI,
    /// which throws ArgumentNullException on Subscribe.
    /// </summary>
    public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null)
        where TSender : class =>
        Add((message, typeof(TSender), null), subscriber, source, (sender, _) => callback((TSender)sender));

    public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null)
        where TSender : class =>
        Add((message, typeof(TSender), typeof(TArgs)), subscriber, source, (sender, args) => callback((TSender)sender, (TArgs)args));

    public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class =>
        Remove((message, typeof(TSender), null), subscriber);

    public static void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class =>
        Remove((message, typeof(TSender), typeof(TArgs)), subscriber);

    /// <summary>
    /// A null sender is not rejected here, unlike MAUI, which throws ArgumentNullException.
    /// </summary>
    public static void Send<TSender>(TSender sender, string message) where TSender : class =>
        Deliver((message, typeof(TSender), null), sender, null);

    public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class =>
        Deliver((message, typeof(TSender), typeof(TArgs)), sender, args);

    static void Add((string, Type, Type) key, object subscriber, object source, Action<object, object> callback)
    {
        ArgumentNullException.ThrowIfNull(subscriber);
        lock (subscriptions)
        {
            if (!subscriptions.TryGetValue(key, out var list))
                subscriptions[key] = list = new();
            list.Add(new Subscription(new WeakReference(subscriber), source, callback));
        }
    }

    static void Remove((string, Type, Type) key, object subscriber)
    {
        lock (subscriptions)
            if (subscriptions.TryGetValue(key, out var list))
                list.RemoveAll(s => !s.Subscriber.IsAlive || ReferenceEquals(s.Subscriber.Target, subscriber));
    }

    static void Deliver((string, Type, Type) key, object sender, object args)
    {
        List<Subscription> alive;
        lock (subscriptions)
        {
            if (!subscriptions.TryGetValue(key, out var list))
                return;
            list.RemoveAll(s => !s.Subscriber.IsAlive);
            alive = list.ToList();
        }
        foreach (var subscription in alive)
            if (subscription.Source is null || ReferenceEquals(subscription.Source, sender))
                subscription.Callback(sender, args);
    }
}
