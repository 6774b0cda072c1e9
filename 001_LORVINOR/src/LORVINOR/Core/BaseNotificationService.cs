using Serilog;

namespace LORVINOR.Core
{
    public enum NotificationType
    {
        Default,
        Secondary
    }

    /// <summary>
    /// The device's notifications: the member's permission for them, registering the device with the
    /// push service, and local notifications. The platform asks the member and registers.
    /// </summary>
    public abstract class BaseNotificationService : Interfaces.IPushNotification, IPushNotificationsService, Interfaces.INotificationService
    {
        protected readonly ILogger logger;

        protected BaseNotificationService() => logger = Log.ForContext(GetType());

        public abstract void ScheduleNotification(DateTime notificationTimeUTC, double notificationId, string notificationTag, string title, string body, NotificationType notificationType = NotificationType.Default, int notifyInTime = 0, Action<Exception> completionHandler = null);

        public abstract void CancelNotification(string notificationTag);

        public void ResetReminderStatus() => LORVINOR.Utilities.Helpers.PreferenceHelper.RemovePreference("PushNotificationsRequestCounter");

        public abstract void RegisterRemoteNotifications();

        public abstract void UnregisterRemoteNotifications();

        public abstract Task<bool> IsAuthorized();

        /// <summary>
        /// Asks the member for notifications; once they allow them, the device registers with the push service.
        /// </summary>
        protected abstract Task<bool> RequestAuthorization();

        public async Task EnableNotifications()
        {
            if (await RequestAuthorization())
                RegisterRemoteNotifications();
        }

        protected void InvokeOnMainThread(Action action) => MainThread.BeginInvokeOnMainThread(action);
    }
}
