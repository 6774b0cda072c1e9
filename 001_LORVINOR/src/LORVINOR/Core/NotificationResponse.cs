namespace LORVINOR.Core
{
    /// <summary>
    /// What the member did with a notification: the action they chose, on the notification they were shown.
    /// </summary>
    public class NotificationResponse(PushNotificationContent notification, NotificationAction action)
    {
        public PushNotificationContent Notification { get; } = notification;

        public NotificationAction Action { get; } = action;
    }

    /// <summary>
    /// A notification as shown: its title, body, channel and the data it carries.
    /// </summary>
    public class PushNotificationContent(string title, string body, NotificationChannel channel, IDictionary<string, object> data)
    {
        public string Title { get; } = title;

        public string Body { get; } = body;

        public NotificationChannel Channel { get; } = channel;

        public IDictionary<string, object> Data { get; } = data;
    }

    public record NotificationChannel(string Identifier);

    public record NotificationAction(string Identifier);

    public static class PushNotificationAction
    {
        /// <summary>
        /// The member tapped the notification itself (the system's default action).
        /// </summary>
        public const string MessageActionId = "com.apple.UNNotificationDefaultActionIdentifier";
    }

    /// <summary>
    /// Hears of the notifications the member opens.
    /// </summary>
    public interface IPushNotificationHandler
    {
        void OnOpened(NotificationResponse response);
    }

    /// <summary>
    /// Takes the app to what an opened notification is about.
    /// </summary>
    public interface IPushNotificationService
    {
        void ProcessPushResponse(NotificationResponse response);
    }

    /// <summary>
    /// Events of the app's platform code, logged under the part they come from.
    /// </summary>
    public static class LoggingService
    {
        public static void TraceEvent(string domain, string message) =>
            Serilog.Log.ForContext("Domain", domain).Information(message);
    }
}
