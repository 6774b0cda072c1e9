namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// The device's permission for push notifications.
    /// </summary>
    public interface IPushNotification
    {
        Task<bool> IsAuthorized();
    }
}
