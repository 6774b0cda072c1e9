namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// Local notifications on the device: one is scheduled for a time under a tag, and cancelled by its tag.
    /// </summary>
    public interface INotificationService
    {
        void ScheduleNotification(DateTime notificationTimeUTC, double notificationId, string notificationTag, string title, string body, NotificationType notificationType = NotificationType.Default, int notifyInTime = 0, Action<Exception> completionHandler = null);

        void CancelNotification(string notificationTag);

        /// <summary>
        /// The reminder to allow notifications starts over: the times it asked are forgotten.
        /// </summary>
        void ResetReminderStatus();
    }
}
