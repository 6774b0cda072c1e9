namespace LORVINOR.Core.Interfaces
{
    /// <summary>
    /// Handles the push notifications that reach the app, once the app is ready for them.
    /// </summary>
    public interface IPushNotificationListener
    {
        bool IsFromPushNotification { set; }

        void OnApplicationReady();
    }
}
