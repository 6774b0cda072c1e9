// Stand-in for UserNotifications' notification center: asking the user for notifications, their
// settings, and the delegate that hears of a tapped notification. The user's answer comes from the
// setting IOS_HOST_NOTIFICATIONS=denied|authorized (unset: not asked yet; asking then grants, and the
// answer lasts across starts).
// A notification the user taps reaches the delegate through Tap.
using Foundation;
using iOS.Host;

namespace UserNotifications;

[Flags]
public enum UNAuthorizationOptions : ulong { None = 0, Badge = 1, Sound = 2, Alert = 4 }

public enum UNAuthorizationStatus : long { NotDetermined, Denied, Authorized }

public partial class UNNotificationSettings : NSObject
{
    public UNAuthorizationStatus AuthorizationStatus { get; init; }
}

public partial class UNUserNotificationCenterDelegate : NSObject
{
    public virtual void DidReceiveNotificationResponse(UNUserNotificationCenter center, UNNotificationResponse response, Action completionHandler) => completionHandler();
}

public partial class UNUserNotificationCenter : NSObject
{
    const string AnswerKey = "notifications";

    public static UNUserNotificationCenter Current { get; } = new();

    public UNUserNotificationCenterDelegate Delegate { get; set; }

    static UNAuthorizationStatus Status => (Environment.GetEnvironmentVariable("IOS_HOST_NOTIFICATIONS") ?? HostStore.Permissions.Get(AnswerKey))?.ToLowerInvariant() switch
    {
        "denied" => UNAuthorizationStatus.Denied,
        "authorized" => UNAuthorizationStatus.Authorized,
        _ => UNAuthorizationStatus.NotDetermined,
    };

    /// <summary>The user is asked once; later requests answer what they chose.</summary>
    public Task<(bool, NSError)> RequestAuthorizationAsync(UNAuthorizationOptions options)
    {
        if (Status == UNAuthorizationStatus.NotDetermined)
            HostStore.Permissions.Set(AnswerKey, "authorized");
        return Task.FromResult<(bool, NSError)>((Status == UNAuthorizationStatus.Authorized, null));
    }

    public Task<UNNotificationSettings> GetNotificationSettingsAsync() =>
        Task.FromResult(new UNNotificationSettings { AuthorizationStatus = Status });

    /// <summary>The user taps a delivered notification with this content.</summary>
    public void Tap(UNNotificationContent content) =>
        Delegate?.DidReceiveNotificationResponse(this, new UNNotificationResponse(new UNNotification(new UNNotificationRequest(Guid.NewGuid().ToString(), content))), () => { });
}
