using System;

using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreLocation;
using UserNotifications;

namespace MarketingCloudSDK.Mellevex.iOS {
	// @interface MelleVexReturnOrderEvent : MelleVexOrderEvent
	[BaseType (typeof (MelleVexOrderEvent), Name = "MelleVexReturnOrderEvent")]
	interface MelleVexReturnOrderEvent
	{
		// -(instancetype _Nonnull)initWithOrder:(MelleVexOrder * _Nonnull)order __attribute__((objc_designated_initializer));
		[Export ("initWithOrder:")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexOrder order);
	}

	// @interface MelleVexReviewCatalogObjectEvent : MelleVexCatalogObjectEvent
	[BaseType (typeof (MelleVexCatalogObjectEvent), Name = "MelleVexReviewCatalogObjectEvent")]
	interface MelleVexReviewCatalogObjectEvent
	{
		// -(instancetype _Nonnull)initWithCatalogObject:(MelleVexCatalogObject * _Nonnull)catalogObject __attribute__((objc_designated_initializer));
		[Export ("initWithCatalogObject:")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexCatalogObject catalogObject);
	}

	// @interface MelleVexScreenEntry : MelleVexBehavior
	[BaseType (typeof (MelleVexBehavior), Name = "MelleVexScreenEntry")]
	interface MelleVexScreenEntry
	{
	}

	// @interface MelleVexSecurePrefs : NSObject
	[BaseType (typeof (NSObject), Name = "MelleVexSecurePrefs")]
	interface MelleVexSecurePrefs
	{
		// -(void)setBool:(BOOL)value for:(NSString * _Nonnull)key;
		[Export ("setBool:for:")]
		void SetBool (bool value, string key);

		// -(void)setInt:(NSInteger)value for:(NSString * _Nonnull)key;
		[Export ("setInt:for:")]
		void SetInt (nint value, string key);

		// -(void)setDouble:(double)value for:(NSString * _Nonnull)key;
		[Export ("setDouble:for:")]
		void SetDouble (double value, string key);

		// -(void)setFloat:(float)value for:(NSString * _Nonnull)key;
		[Export ("setFloat:for:")]
		void SetFloat (float value, string key);

		// -(void)setString:(NSString * _Nonnull)value for:(NSString * _Nonnull)key;
		[Export ("setString:for:")]
		void SetString (string value, string key);

		// -(void)clearAll;
		[Export ("clearAll")]
		void ClearAll ();

		// -(void)removeWithKey:(NSString * _Nonnull)key;
		[Export ("removeWithKey:")]
		void RemoveWithKey (string key);
	}

	// @interface MelleVexShareCatalogObjectEvent : MelleVexCatalogObjectEvent
	[BaseType (typeof (MelleVexCatalogObjectEvent), Name = "MelleVexShareCatalogObjectEvent")]
	interface MelleVexShareCatalogObjectEvent
	{
		// -(instancetype _Nonnull)initWithCatalogObject:(MelleVexCatalogObject * _Nonnull)catalogObject __attribute__((objc_designated_initializer));
		[Export ("initWithCatalogObject:")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexCatalogObject catalogObject);
	}

	// @interface MelleVexShipOrderEvent : MelleVexOrderEvent
	[BaseType (typeof (MelleVexOrderEvent), Name = "MelleVexShipOrderEvent")]
	interface MelleVexShipOrderEvent
	{
		// -(instancetype _Nonnull)initWithOrder:(MelleVexOrder * _Nonnull)order __attribute__((objc_designated_initializer));
		[Export ("initWithOrder:")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexOrder order);
	}

	// @interface MelleVexStorageManager : NSObject
	[BaseType (typeof (NSObject), Name = "MelleVexStorageManager")]
	interface MelleVexStorageManager
	{
		// +(void)setFileSystemProtectionTypeWithFileProtectionType:(NSString * _Nonnull)fileProtectionType;
		[Static]
		[Export ("setFileSystemProtectionTypeWithFileProtectionType:")]
		void SetFileSystemProtectionTypeWithFileProtectionType (string fileProtectionType);
	}

	/// <summary>
	/// Empty on purpose: the binding generator pairs each protocol with an I-prefixed interface,
	/// and deriving it from INativeObject lets a native handle stand in for any MelleVexEvent
	/// without a managed wrapper class.
	/// </summary>
	interface IMelleVexEvent : INativeObject
	{
	}

	// @interface MelleVexSystemEvent : NSObject <MelleVexEvent>
	[BaseType (typeof (NSObject), Name = "MelleVexSystemEvent")]
	interface MelleVexSystemEvent : MelleVexEvent
	{
	}

	/// <summary>
	/// Same pattern as IMelleVexEvent: code that accepts this interface can take either a subclass
	/// of the MelleVexURLHandlingDelegate model or any native object that conforms to the protocol.
	/// </summary>
	interface IMelleVexURLHandlingDelegate : INativeObject
	{
	}

	// @protocol MelleVexURLHandlingDelegate
	[BaseType (typeof (NSObject))]
	[Model, Protocol]
	interface MelleVexURLHandlingDelegate
	{
		// @required -(void)sfmc_handleURL:(NSURL * _Nonnull)url type:(NSString * _Nonnull)type;
		[Abstract]
		[Export ("sfmc_handleURL:type:")]
		void Type (NSUrl url, string type);
	}

	// @interface MelleVexViewCatalogObjectDetailEvent : MelleVexCatalogObjectEvent
	[BaseType (typeof (MelleVexCatalogObjectEvent), Name = "MelleVexViewCatalogObjectDetailEvent")]
	interface MelleVexViewCatalogObjectDetailEvent
	{
		// -(instancetype _Nonnull)initWithCatalogObject:(MelleVexCatalogObject * _Nonnull)catalogObject __attribute__((objc_designated_initializer));
		[Export ("initWithCatalogObject:")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexCatalogObject catalogObject);
	}

	// @interface MelleVexViewCatalogObjectEvent : MelleVexCatalogObjectEvent
	[BaseType (typeof (MelleVexCatalogObjectEvent), Name = "MelleVexViewCatalogObjectEvent")]
	interface MelleVexViewCatalogObjectEvent
	{
		// -(instancetype _Nonnull)initWithCatalogObject:(MelleVexCatalogObject * _Nonnull)catalogObject __attribute__((objc_designated_initializer));
		[Export ("initWithCatalogObject:")]
		[DesignatedInitializer]
		IntPtr Constructor (MelleVexCatalogObject catalogObject);
	}

	// @interface MelleVexWrappedRequest : NSObject
	[BaseType (typeof (NSObject), Name = "MelleVexWrappedRequest")]
	interface MelleVexWrappedRequest
	{
		// @property (nonatomic, copy) NSURLRequest * _Nonnull request;
		[Export ("request", ArgumentSemantic.Copy)]
		NSUrlRequest Request { set; }
	}

	// @interface MelleVexWrappedRequestBuilder : NSObject
	[BaseType (typeof (NSObject), Name = "MelleVexWrappedRequestBuilder")]
	interface MelleVexWrappedRequestBuilder
	{
	}

	// @interface MelleVexWrappedResponse : NSObject
	[BaseType (typeof (NSObject), Name = "MelleVexWrappedResponse")]
	interface MelleVexWrappedResponse
	{
	}

	// @protocol Subscriber
	[BaseType (typeof (NSObject))]
	[Protocol (Name = "_TtP7MELLEVEX10Subscriber_")]
	interface Subscriber
	{
		// @required -(void)receiveWithMessage:(MelleVexMessage * _Nonnull)message;
		[Export ("receiveWithMessage:")]
		[Abstract]
		void ReceiveWithMessage (MelleVexMessage message);
	}
}
