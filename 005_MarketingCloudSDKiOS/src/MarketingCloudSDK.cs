using ObjCRuntime;
using Foundation;
using UIKit;
using UserNotifications;
using CoreFoundation;
using CoreGraphics;
using System;

namespace MarketingCloudSDK.iOS {
	// @interface MarketingCloudSDKConfigBuilder : NSObject
	[BaseType (typeof(NSObject))]
	interface MarketingCloudSDKConfigBuilder
	{
	}

	// @protocol MarketingCloudSDKEventDelegate <NSObject>
	[BaseType (typeof(NSObject))]
	[Model]
	[Protocol]
	interface MarketingCloudSDKEventDelegate
	{
		// @optional -(void)sfmc_didCloseInAppMessage:(NSDictionary * _Nonnull)message;
		[Export ("sfmc_didCloseInAppMessage:")]
		void Sfmc_didCloseInAppMessage (NSDictionary message);

		// @optional -(void)sfmc_didShowInAppMessage:(NSDictionary * _Nonnull)message;
		[Export ("sfmc_didShowInAppMessage:")]
		void Sfmc_didShowInAppMessage (NSDictionary message);
	}

	// @interface MarketingCloudSDKInboxMessagesDataSource : NSObject <MelleVexInboxMessagesDataSource>
	[BaseType (typeof(NSObject))]
	interface MarketingCloudSDKInboxMessagesDataSource : MarketingCloudSDK.Mellevex.iOS.IMelleVexInboxMessagesDataSource
	{
	}

	// @interface MarketingCloudSDKInboxMessagesDelegate : NSObject <MelleVexInboxMessagesDelegate>
	[BaseType (typeof(NSObject))]
	interface MarketingCloudSDKInboxMessagesDelegate : MarketingCloudSDK.Mellevex.iOS.IMelleVexInboxMessagesDelegate
	{
	}

	// @interface MarketingCloudSDKSelectorUtils : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC17MarketingCloudSDK30MarketingCloudSDKSelectorUtils")]
	interface MarketingCloudSDKSelectorUtils
	{
	}

	// @protocol MarketingCloudSDKURLHandlingDelegate <NSObject>
	[BaseType (typeof(NSObject))]
	[Model]
	[Protocol]
	[Abstract]
	interface MarketingCloudSDKURLHandlingDelegate
	{
		// @optional -(void)sfmc_handleURL:(NSURL * _Nonnull)url type:(NSString * _Nonnull)type;
		[Export ("sfmc_handleURL:type:")]
		void Type (NSUrl url, string type);
	}

	// @protocol MobilePushSDK_Intelligence <MobilePushSDK>
	[BaseType (typeof(MobilePushSDK))]
	[Model]
	[Protocol]
	interface MobilePushSDK_Intelligence : IMobilePushSDK
	{
		// @optional -(void)sfmc_trackCartContents:(NSDictionary * _Nonnull)cartDictionary;
		[Export ("sfmc_trackCartContents:")]
		void Sfmc_trackCartContents (NSDictionary cartDictionary);

		// @optional -(void)sfmc_trackCartConversion:(NSDictionary * _Nonnull)orderDictionary;
		[Export ("sfmc_trackCartConversion:")]
		void Sfmc_trackCartConversion (NSDictionary orderDictionary);

		// @optional -(void)sfmc_trackMessageOpened:(NSDictionary * _Nonnull)inboxMessage;
		[Export ("sfmc_trackMessageOpened:")]
		void Sfmc_trackMessageOpened (NSDictionary inboxMessage);

		// @optional -(void)sfmc_trackPageViewWithURL:(NSString * _Nullable)url title:(NSString * _Nullable)title item:(NSString * _Nullable)item search:(NSString * _Nullable)search;
		[Export ("sfmc_trackPageViewWithURL:title:item:search:")]
		void Sfmc_trackPageViewWithURL ([NullAllowed] string url, [NullAllowed] string title, [NullAllowed] string item, [NullAllowed] string search);
	}

	// @protocol MobilePushSDK_Location <MobilePushSDK>
	[BaseType (typeof(MobilePushSDK))]
	[Model]
	[Protocol]
	interface MobilePushSDK_Location : IMobilePushSDK
	{
		// @optional -(void)sfmc_setLocationDelegate:(id <MarketingCloudSDKLocationDelegate> _Nonnull)delegate;
		[Export ("sfmc_setLocationDelegate:")]
		void Sfmc_setLocationDelegate (MarketingCloudSDKLocationDelegate @delegate);

		// @optional -(void)sfmc_setMelleVexLocationDelegate:(id <MelleVexLocationDelegate> _Nonnull)delegate;
		[Export ("sfmc_setMelleVexLocationDelegate:")]
		void Sfmc_setMelleVexLocationDelegate (MarketingCloudSDK.Mellevex.iOS.MelleVexLocationDelegate @delegate);

		// @optional -(void)sfmc_startWatchingLocation;
		[Export ("sfmc_startWatchingLocation")]
		void Sfmc_startWatchingLocation ();

		// @optional -(void)sfmc_stopWatchingLocation;
		[Export ("sfmc_stopWatchingLocation")]
		void Sfmc_stopWatchingLocation ();
	}

	/// <summary>
	/// This empty interface stands in for the protocol interface that the binding generator creates
	/// from the [Protocol] MobilePushSDK declaration below. It lets MobilePushSDK_Intelligence and
	/// MobilePushSDK_Location list IMobilePushSDK as a parent before that generated type exists, so
	/// they inherit the required sfmc_ selectors. Its name must stay "I" plus the exact protocol
	/// name. If either name changes alone, the sub-protocols lose that link. Add members to
	/// MobilePushSDK itself, not here.
	/// </summary>
	interface IMobilePushSDK { }

	// @protocol MobilePushSDK <NSObject>
	[Protocol]
	[BaseType (typeof(NSObject))]
	interface MobilePushSDK
	{
		// @required -(void)sfmc_setDebugLoggingEnabled:(BOOL)enabled;
		[Export ("sfmc_setDebugLoggingEnabled:")]
		void Sfmc_setDebugLoggingEnabled (bool enabled);

		// @required -(void)sfmc_setDeviceToken:(NSData * _Nonnull)deviceToken;
		[Export ("sfmc_setDeviceToken:")]
		void Sfmc_setDeviceToken (NSData deviceToken);

		// @required -(void)sfmc_setNotificationRequest:(UNNotificationRequest * _Nonnull)request;
		[Export ("sfmc_setNotificationRequest:")]
		void Sfmc_setNotificationRequest (UNNotificationRequest request);

		// @required -(void)sfmc_setNotificationUserInfo:(NSDictionary * _Nonnull)userInfo;
		[Export ("sfmc_setNotificationUserInfo:")]
		void Sfmc_setNotificationUserInfo (NSDictionary userInfo);

		// @required -(void)sfmc_setPushEnabled:(BOOL)pushEnabled;
		[Export ("sfmc_setPushEnabled:")]
		void Sfmc_setPushEnabled (bool pushEnabled);

		// @required -(void)sfmc_setRegistrationCallback:(void (^ _Nullable)(NSDictionary<NSString *,id> * _Nonnull))registrationCallback;
		[Export ("sfmc_setRegistrationCallback:")]
		void Sfmc_setRegistrationCallback ([NullAllowed] Action<NSDictionary> registrationCallback);

		// @required -(void)sfmc_tearDown;
		[Export ("sfmc_tearDown")]
		void Sfmc_tearDown ();

		// @required -(void)sfmc_unsetRegistrationCallback;
		[Export ("sfmc_unsetRegistrationCallback")]
		void Sfmc_unsetRegistrationCallback ();
	}

	// @interface PushConfig : MelleVexModuleConfig
	[BaseType (typeof(MarketingCloudSDK.Mellevex.iOS.MelleVexModuleConfig), Name = "_TtC17MarketingCloudSDK10PushConfig")]
	[DisableDefaultCtor]
	interface PushConfig
	{
		// -(void)setTrackScreens:(BOOL)newValue;
		[Export ("setTrackScreens:")]
		bool TrackScreens { set; }
	}

	// @interface PushConfigBuilder : NSObject
	[BaseType (typeof(NSObject), Name = "_TtC17MarketingCloudSDK17PushConfigBuilder")]
	interface PushConfigBuilder
	{
	}

	// @protocol SFMCEvent <NSObject>
	[Protocol]
	[BaseType (typeof(NSObject))]
	interface SFMCEvent
	{
	}
}
