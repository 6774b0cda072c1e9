namespace LORVINOR.Core
{
    /// <summary>
    /// Asks the member for, and registers, push notifications.
    /// </summary>
    public interface IPushNotificationsService
    {
        Task EnableNotifications();
    }
}
