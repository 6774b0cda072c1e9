// Stand-in for UserNotifications' local notifications: a request with a time-interval trigger is kept
// as pending until it is removed; what would be delivered is the content at the trigger's date.
using Foundation;

namespace UserNotifications;

public partial class UNMutableNotificationContent : UNNotificationContent { }

public abstract partial class UNNotificationTrigger : NSObject
{
    public bool Repeats { get; init; }
}

public partial class UNTimeIntervalNotificationTrigger : UNNotificationTrigger
{
    UNTimeIntervalNotificationTrigger(double timeInterval, bool repeats)
    {
        // Only a non-positive interval throws here; the platform also refuses a repeating interval
        // under 60 seconds.
        if (timeInterval <= 0)
            throw new ArgumentOutOfRangeException(nameof(timeInterval), "The time interval must be greater than 0.");
        TimeInterval = timeInterval;
        Repeats = repeats;
        NextTriggerDate = (NSDate)DateTime.UtcNow.AddSeconds(timeInterval);
    }

    public double TimeInterval { get; }

    public NSDate NextTriggerDate { get; }

    public static UNTimeIntervalNotificationTrigger CreateTrigger(double timeInterval, bool repeats) => new(timeInterval, repeats);
}

public partial class UNNotificationRequest
{
    public UNNotificationTrigger Trigger { get; private init; }

    public static UNNotificationRequest FromIdentifier(string identifier, UNNotificationContent content, UNNotificationTrigger trigger) =>
        new(identifier, content) { Trigger = trigger };
}

public partial class UNUserNotificationCenter
{
    readonly List<UNNotificationRequest> _pending = new();

    /// <summary>A request with the identifier of a pending one replaces it.</summary>
    public void AddNotificationRequest(UNNotificationRequest request, Action<NSError> completionHandler)
    {
        // Requests stay pending until they are removed, unlike the platform, which delivers them
        // when due and drops fired non-repeating ones.
        lock (_pending)
        {
            _pending.RemoveAll(r => r.Identifier == request.Identifier);
            _pending.Add(request);
        }
        completionHandler?.Invoke(null);
    }

    public void RemovePendingNotificationRequests(string[] identifiers)
    {
        lock (_pending)
            _pending.RemoveAll(r => identifiers.Contains(r.Identifier));
    }

    public void GetPendingNotificationRequests(Action<UNNotificationRequest[]> completionHandler)
    {
        UNNotificationRequest[] pending;
        lock (_pending)
            pending = _pending.ToArray();
        completionHandler(pending);
    }
}
