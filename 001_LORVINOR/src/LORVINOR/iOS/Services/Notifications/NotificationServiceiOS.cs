using System.Runtime.CompilerServices;

using CoreLocation;

using Foundation;

using MarketingCloudSDK.Mellevex.iOS;

using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.iOS.Services.Salesforce;

using UIKit;

using UserNotifications;

using LORVINOR.Core.Salesforce;
using BradeNor;

namespace LORVINOR.iOS.Services.Notifications
{
    public class NotificationServiceiOS : BaseNotificationService, IPushNotificationService
    {
        /// <summary>
        /// No value is ever assigned, so it stays null.
        /// </summary>
        public IPushNotification Current { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// The notification center delivers it at that time, under the tag; one under the same tag is
		/// replaced. A time already past is not scheduled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ScheduleNotification(DateTime notificationTimeUTC, double notificationId, string notificationTag, string title, string body, NotificationType notificationType = NotificationType.Default, int notifyInTime = 0, Action<Exception> completionHandler = null)
        {
			var seconds = (notificationTimeUTC - DateTime.UtcNow).TotalSeconds;
			if (seconds <= 0)
			{
				completionHandler?.Invoke(new ArgumentOutOfRangeException(nameof(notificationTimeUTC), "The time is past."));
				return;
			}
			var content = new UNMutableNotificationContent { Title = title, Body = body };
			var request = UNNotificationRequest.FromIdentifier(notificationTag, content, UNTimeIntervalNotificationTrigger.CreateTrigger(seconds, false));
			UNUserNotificationCenter.Current.AddNotificationRequest(request, error =>
				completionHandler?.Invoke(error is null ? null : new Exception(error.LocalizedDescription)));
			logger.Information("Notification {Tag} scheduled for {Time:u}", notificationTag, notificationTimeUTC);
        }

		/// <summary>
		/// The pending notification under the tag is removed; removal by payload is empty on this platform.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CancelNotification(string notificationTag) =>
			UNUserNotificationCenter.Current.RemovePendingNotificationRequests([notificationTag]);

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

		/// <summary>
		/// Once the member allows notifications, the device registers for remote notifications and
		/// the app's delegate gets its token.
		/// </summary>
		protected override async Task<bool> RequestAuthorization()
		{
			var (granted, _) = await UNUserNotificationCenter.Current.RequestAuthorizationAsync(UNAuthorizationOptions.Alert | UNAuthorizationOptions.Badge | UNAuthorizationOptions.Sound);
			if (granted)
				UIApplication.SharedApplication.RegisterForRemoteNotifications();
			return granted;
		}

		public override async Task<bool> IsAuthorized() =>
			(await UNUserNotificationCenter.Current.GetNotificationSettingsAsync()).AuthorizationStatus == UNAuthorizationStatus.Authorized;

		/// <summary>
		/// An opened notification's data goes to the link SDK, which opens the link it carries, and, as the
		/// push comes from the marketing cloud, to the marketing push's own link handling.
		/// </summary>
		public void ProcessPushResponse(NotificationResponse response)
		{
			var data = response.Notification?.Data ?? new Dictionary<string, object>();
			var userInfo = NSDictionary.FromObjectsAndKeys(data.Values.ToArray(), data.Keys.ToArray());
			DependencyContainer.Resolve<BranchIOService>().ReceivedRemoteNotification(userInfo);
			LORVINOR.Forms.DeepLinkUtilities.ProcessSalesforcePushNotificationNavigation(data);
		}
    }
}
