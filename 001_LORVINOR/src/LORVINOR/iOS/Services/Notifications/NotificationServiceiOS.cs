using System.Runtime.CompilerServices;

using CoreLocation;

using Foundation;

using MarketingCloudSDK.Mellevex.iOS;

using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Services.Users;
using LORVINOR.iOS.Services.Salesforce;

using UIKit;

using UserNotifications;

using LORVINOR.Core.Salesforce;

namespace LORVINOR.iOS.Services.Notifications
{
    public class NotificationServiceiOS : BaseNotificationService
    {
        /// <summary>
        /// No value is ever assigned, so it stays null.
        /// </summary>
        public IPushNotification Current { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// On this platform scheduling does nothing and the completionHandler is never called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ScheduleNotification(DateTime notificationTimeUTC, double notificationId, string notificationTag, string title, string body, NotificationType notificationType = NotificationType.Default, int notifyInTime = 0, Action<Exception> completionHandler = null)
        {

        }

		/// <summary>
		/// Cancelling and removal by payload are empty on this platform.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CancelNotification(string notificationTag) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RemoveNotificationByPayloadData(string payloadKey, string value) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void UnregisterRemoteNotifications()
        {
            // Both register and unregister only refresh geofences, and they do it on the main
            // thread with errors logged instead of thrown.
            InvokeOnMainThread(() =>
            {
                try
                {
                    // A denied or undetermined status triggers no refresh.
                    var authStatus = CLLocationManager.Status;
                    // Unregister refreshes only for Authorized and AuthorizedAlways; register,
                    // below, refreshes only for AuthorizedWhenInUse.
                    if (authStatus == CLAuthorizationStatus.Authorized || authStatus == CLAuthorizationStatus.AuthorizedAlways)                    
						MelleVex.Shared.Mp.TriggerGeofenceRefresh();                    
                }
                catch (Exception ex)
                {
                    logger.Error(nameof(UnregisterRemoteNotifications), ex);
                }
            });
        }        

        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void RegisterRemoteNotifications()
        {
            InvokeOnMainThread(() =>
            {
                try
                {
                    var authStatus = CLLocationManager.Status;
                    if (authStatus == CLAuthorizationStatus.AuthorizedWhenInUse)
						MelleVex.Shared.Mp.TriggerGeofenceRefresh();
                }
                catch (Exception ex)
                {
                    logger.Error(nameof(RegisterRemoteNotifications), ex);
                }
            });
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NotificationServiceiOS() : base() { }
    }
}
