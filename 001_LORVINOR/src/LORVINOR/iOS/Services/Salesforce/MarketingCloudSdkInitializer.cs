/*
 * Starts the marketing push SDK and forwards push events to it. Initialize stores a completion
 * callback, routes URLs the app was opened with to HandleUrl, and sets the push configuration from
 * constants with location use turned off. It then initializes the SDK, and PushInitCompleted turns
 * the SDK's result into a success flag for the stored callback. Notification responses go to the
 * same SDK. An extension records an inbox message as opened only when both its item id and token
 * are present.
 */
using System.Runtime.CompilerServices;

using Foundation;

using MarketingCloudSDK.iOS;
using MarketingCloudSDK.Mellevex.iOS;

using LORVINOR.Core.Salesforce;

using UserNotifications;

namespace LORVINOR.iOS.Services.Salesforce
{
    public static partial class MarketingCloudSdkInitializer
    {
        private static Action<bool> initializeCompleteAction;

		/// <summary>
		/// Each read goes to the shared instance's push module, and nothing is cached here.
		/// </summary>
		private static MobilePushSDK _marketingCloudSdk
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => MelleVex.Shared.Mp;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize(Action<bool> InitializeComplete)
        {
            // The callback must be stored before InitializeSdk, because PushInitCompleted reads it
            // when the SDK reports back.
            initializeCompleteAction = InitializeComplete;
			var motSdk = MelleVex.Shared;
			_marketingCloudSdk.ApplicationOpenedWithUrl = s => HandleUrl(s);

			motSdk.PushConfigurationBuilder(configuration =>
			{
				configuration.AccessToken = SalesforceConst.MCAccessToken;
				configuration.AppId = SalesforceConst.PFInboxAppId;
				configuration.MarketingCloudServerUrl = new NSUrl(SalesforceConst.MCServerUrl);
				configuration.UseLocation = false;
            });
			motSdk.InitializeSdk(MelleVexModuleConfigBuilder.PushWithPushConfig(PushInitCompleted));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void PushInitCompleted(MelleVexOperationResult result) =>
			initializeCompleteAction?.Invoke(result == MelleVexOperationResult.Success);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DidReceiveNotificationResponse(UNNotificationResponse response) =>
			_marketingCloudSdk.DidReceiveNotificationResponse(response);
    }

    public static class MelleVexPUSH_Extension
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Sfmc_trackMessageOpened(this MelleVexPUSH sdkPUSH, NSDictionary inboxMessage)
        {
            if (inboxMessage == null)
                return;

            // A missing key gives null, and the check below then skips tracking without error.
            var inboxItemId = (NSString)inboxMessage[new NSString(SalesforceConst.INBOX_ITEM_ID_KEY)];
            var inboxItemToken = (NSString)inboxMessage[new NSString(SalesforceConst.INBOX_ITEM_TOKEN_KEY)];            

            if (inboxItemId != null && inboxItemToken != null) {
                sdkPUSH.TrackInboxMessage(inboxItemId, inboxItemToken);
            }
        }
    }
}
