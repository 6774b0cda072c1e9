// Stand-in for UserNotifications' notifications: a request (identifier and content) and the user's
// response to a delivered one. Values are stored and handed back.
using Foundation;

namespace UserNotifications;

[Flags]
public enum UNNotificationPresentationOptions : ulong { None = 0, Badge = 1, Sound = 2, Alert = 4, List = 8, Banner = 16 }

public partial class UNNotificationContent : NSObject
{
    /// <summary>
    /// These can be set on the base class here, whereas in the platform only
    /// UNMutableNotificationContent lets them be set.
    /// </summary>
    public string Title { get; set; }
    public string Body { get; set; }
    public NSDictionary UserInfo { get; set; } = new();
}

public partial class UNNotificationRequest : NSObject
{
    public UNNotificationRequest(string identifier, UNNotificationContent content) { Identifier = identifier; Content = content; }
    public string Identifier { get; }
    public UNNotificationContent Content { get; }
}

public partial class UNNotification : NSObject
{
    public UNNotification(UNNotificationRequest request) => Request = request;
    public UNNotificationRequest Request { get; }
}

public partial class UNNotificationResponse : NSObject
{
    public const string DefaultActionIdentifier = "com.apple.UNNotificationDefaultActionIdentifier";
    public UNNotificationResponse(UNNotification notification, string actionIdentifier = DefaultActionIdentifier) { Notification = notification; ActionIdentifier = actionIdentifier; }
    public UNNotification Notification { get; }
    public string ActionIdentifier { get; }
}
