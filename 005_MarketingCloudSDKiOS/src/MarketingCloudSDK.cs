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

	// @protocol MobilePushSDK_Intelligence <MobilePushSDK>
	[Model]
	partial interface MobilePushSDK_Intelligence : IMobilePushSDK
	{
	}

	// @protocol MobilePushSDK_Location <MobilePushSDK>
	[Model]
	partial interface MobilePushSDK_Location : IMobilePushSDK
	{
	}

	/// <summary>
	/// This empty interface stands in for the protocol interface that the binding generator creates
	/// from the [Protocol] MobilePushSDK declaration (ApiDefinition.cs). It lets MobilePushSDK_Intelligence and
	/// MobilePushSDK_Location list IMobilePushSDK as a parent before that generated type exists, so
	/// they inherit the required sfmc_ selectors. Its name must stay "I" plus the exact protocol
	/// name. If either name changes alone, the sub-protocols lose that link. Add members to
	/// MobilePushSDK itself, not here.
	/// </summary>
	interface IMobilePushSDK { }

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
}
