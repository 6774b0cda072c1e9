using Foundation;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.iOS.Services.Salesforce;
using UserNotifications;

namespace LORVINOR.iOS.Services.Notifications
{
    /// <summary>
    /// Hears of the notifications the member taps. The marketing SDK sees each one at once; the app's
    /// handler gets them once the app is ready, those tapped before then in the order they came.
    /// </summary>
    public class PushNotificationListener(IPushNotificationHandler handler) : UNUserNotificationCenterDelegate, IPushNotificationListener
    {
        readonly Queue<UNNotificationResponse> _waiting = new();
        bool _isReady;

        /// <summary>
        /// Whether the app was opened by a tapped notification.
        /// </summary>
        public bool IsFromPushNotification { get; set; }

        public void OnApplicationReady()
        {
            _isReady = true;
            while (_waiting.TryDequeue(out var response))
                Open(response);
        }

        public override void DidReceiveNotificationResponse(UNUserNotificationCenter center, UNNotificationResponse response, Action completionHandler)
        {
            MarketingCloudSdkInitializer.DidReceiveNotificationResponse(response);
            if (_isReady)
                Open(response);
            else
                _waiting.Enqueue(response);
            completionHandler();
        }

        void Open(UNNotificationResponse response)
        {
            var content = response.Notification.Request.Content;
            var data = ToData(content.UserInfo);
            handler.OnOpened(new NotificationResponse(
                new PushNotificationContent(content.Title, content.Body, null, data),
                new NotificationAction(response.ActionIdentifier)));
        }

        /// <summary>
        /// The payload's values as their JSON types: text, numbers and flags; a nested dictionary (a marketing push's
        /// "urls", its "aps") stays one.
        /// </summary>
        static Dictionary<string, object> ToData(NSDictionary dictionary) =>
            dictionary.Keys.ToDictionary(key => key.ToString(), key => dictionary[key] switch
            {
                NSDictionary nested => ToData(nested),
                NSNumber { ObjCType: "c" } flag => flag.BoolValue,
                NSNumber number => number.DoubleValue,
                var value => (object)value?.ToString(),
            });
    }
}
