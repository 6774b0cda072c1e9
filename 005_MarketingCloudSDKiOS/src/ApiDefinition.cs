/*
 * Declares the binding definitions from which the iOS binding generator builds C# wrappers for a
 * native push messaging library. MobilePushSDK carries the core device token, notification, push
 * and registration callback calls. The [Category] interfaces attach event tracking, feature
 * toggles and URL handling setters to MobilePushSDK as extension methods, and two protocol
 * interfaces group intelligence tracking and location watching. An app subclasses the generated
 * classes of the [Protocol, Model] delegate interfaces and passes the instances to the matching
 * setters, and the native side then calls back into managed code through them.
 */
using System;
using CoreLocation;
using Foundation;
using ObjCRuntime;
using UIKit;
using AVFoundation;
using CoreGraphics;
using CoreMedia;
using WebKit;
using MarketingCloudSDK;
using UserNotifications;

namespace MarketingCloudSDK.iOS {
    /// <summary>
    /// Neither callback is [Abstract], so a subclass of the generated model class overrides only
    /// the ones it needs; each callback receives the message as an NSDictionary.
    /// </summary>
    [Protocol, Model]
    [BaseType (typeof (NSObject))]
    interface MarketingCloudSDKEventDelegate {
        [Export ("sfmc_didShowInAppMessage:")]
        void Sfmc_didShowInAppMessage (NSDictionary message);

        [Export ("sfmc_didCloseInAppMessage:")]
        void Sfmc_didCloseInAppMessage (NSDictionary message);
    }

    /// <summary>
    /// These selectors are invoked on a MobilePushSDK instance through generated extension methods.
    /// Sfmc_track takes NSObject because the native parameter is an untyped id, so the caller
    /// chooses the concrete object.
    /// </summary>
    [Category]
    [BaseType (typeof (MobilePushSDK))]
    interface MobilePushSDK_Events {

        // -(void)setEventDelegate:(MarketingCloudSDKEventDelegate * _Nonnull)delegate;
        [Export ("sfmc_setEventDelegate:")]
        void Sfmc_setEventDelegate (MarketingCloudSDKEventDelegate @delegate);

        // - (void)setInAppEventDelegate:(nonnull id<MelleVexInAppMessageEventDelegate>)delegate __SFMC_METHOD_AVAILABLE(MobilePushSDK_InAppMessages_Events);
        [Export ("sfmc_setInAppEventDelegate:")]
        void Sfmc_setInAppEventDelegate (MarketingCloudSDK.Mellevex.iOS.MelleVexInAppMessageEventDelegate @delegate);

        // - (void)showInAppMessage:(NSString * _Nonnull)messageId __SFMC_METHOD_AVAILABLE(MobilePushSDK_InAppMessages_Events);
        [Export ("sfmc_showInAppMessage:")]
        void Sfmc_showInAppMessage (string messageId);

        // -(void)track:(id _Nonnull)events;
        [Export ("sfmc_track:")]
        void Sfmc_track (NSObject events);
    }

    /// <summary>
    /// Each C# bool here is marshalled to the native BOOL argument of the matching selector.
    /// </summary>
    [Category]
    [BaseType (typeof (MobilePushSDK))]
    public interface MobilePushSDK_FeatureToggle {
        [Export ("sfmc_setAnalyticsEnabled:")]
        // - (void)setAnalyticsEnabled:(BOOL)analyticsEnabled __SFMC_DEPRECATED_MSG("setPiAnalyticsEnabled:");
        void Sfmc_setAnalyticsEnabled (bool analyticsEnabled);

        // -(void)setInboxEnabled:(BOOL)inboxEnabled;
        [Export ("sfmc_setInboxEnabled:")]
        void Sfmc_setInboxEnabled (bool inboxEnabled);

        // -(void)setLocationEnabled:(BOOL)locationEnabled;
        [Export ("sfmc_setLocationEnabled:")]
        void Sfmc_setLocationEnabled (bool locationEnabled);

        /// <summary>
        /// The deprecation note on Sfmc_setAnalyticsEnabled names this method, and both take the
        /// same single bool, so a caller switches by changing only the method name.
        /// </summary>
        [Export ("sfmc_setPiAnalyticsEnabled:")]
        // - (void)setPiAnalyticsEnabled:(BOOL)analyticsEnabled;
        void Sfmc_setPiAnalyticsEnabled (bool analyticsEnabled);
    }

    [Protocol]
    [BaseType (typeof (NSObject))]
    [DisableDefaultCtor]
    partial interface MobilePushSDK_Intelligence {
        // -(void)sfmc_trackMessageOpened:(id _Nonnull)inboxMessage;
        [Export ("sfmc_trackMessageOpened:")]
        void Sfmc_trackMessageOpened (NSDictionary inboxMessage);

        // - (void)sfmc_trackPageViewWithURL:(NSString * _Nullable)url andTitle:(NSString * _Nullable)title item:(NSString * _Nullable)item search:(NSString * _Nullable)search;
        [Export ("sfmc_trackPageViewWithURL:andTitle:item:search:")]
        void Sfmc_trackPageViewWithURL ([NullAllowed] string url, [NullAllowed] string title, [NullAllowed] string item, [NullAllowed] string search);

        // - (void)sfmc_trackCartContents:(NSDictionary * _Nonnull)cartDictionary;
        [Export ("sfmc_trackCartContents:")]
        void Sfmc_trackCartContents (NSDictionary cartDictionary);

        // - (void)sfmc_trackCartConversion:(NSDictionary * _Nonnull)orderDictionary;
        [Export ("sfmc_trackCartConversion:")]
        void Sfmc_trackCartConversion (NSDictionary orderDictionary);
    }

    [Protocol]
    [BaseType (typeof (NSObject))]
    [DisableDefaultCtor]
    partial interface MobilePushSDK_Location {

        // - (void)setLocationDelegate:(id<MarketingCloudSDKLocationDelegate> _Nonnull)delegate;
        [Export ("sfmc_setLocationDelegate:")]
        void Sfmc_setLocationDelegate (MarketingCloudSDKLocationDelegate @delegate);

        // - (void)setMelleVexLocationDelegate:(id<MelleVexLocationDelegate> _Nonnull)delegate;
        [Export ("sfmc_setMelleVexLocationDelegate:")]
        void Sfmc_setMelleVexLocationDelegate (MarketingCloudSDK.Mellevex.iOS.MelleVexLocationDelegate @delegate);

        // - (void)startWatchingLocation;
        [Export ("sfmc_startWatchingLocation")]
        void Sfmc_startWatchingLocation ();

        // - (void)stopWatchingLocation;
        [Export ("sfmc_stopWatchingLocation")]
        void Sfmc_stopWatchingLocation ();
    }

    /// <summary>
    /// One setter takes the MarketingCloudSDKURLHandlingDelegate declared below; the other takes a
    /// delegate type from MarketingCloudSDK.Mellevex.iOS, so that namespace's binding has to be
    /// referenced for this to compile.
    /// </summary>
    [Category]
    [BaseType (typeof (MobilePushSDK))]
    interface MobilePushSDK_URLHandling {

        // -(void)setURLHandlingDelegate:(MarketingCloudSDKURLHandlingDelegate * _Nonnull)delegate;
        [Export ("sfmc_setURLHandlingDelegate:")]
        void Sfmc_setURLHandlingDelegate (MarketingCloudSDKURLHandlingDelegate @delegate);

        // - (void)setMelleVexURLHandlingDelegate:(id<MelleVexURLHandlingDelegate> _Nonnull)delegate;
        [Export ("sfmc_setMelleVexURLHandlingDelegate:")]
        void Sfmc_setMelleVexURLHandlingDelegate (MarketingCloudSDK.Mellevex.iOS.MelleVexURLHandlingDelegate @delegate);
    }

    /// <summary>
    /// [DisableDefaultCtor] keeps the generator from emitting a parameterless constructor.
    /// [NullAllowed] lets Sfmc_setRegistrationCallback take null, and the Action is bridged to a
    /// native block; Sfmc_unsetRegistrationCallback is a separate call.
    /// </summary>
    [Protocol]
    [BaseType (typeof (NSObject))]
    [DisableDefaultCtor]
    interface MobilePushSDK {
        // -(void)sfmc_tearDown;
        [Export ("sfmc_tearDown")]
        void Sfmc_tearDown ();

        // - (void)sfmc_setDeviceToken:(NSData * _Nonnull)deviceToken;
        [Export ("sfmc_setDeviceToken:")]
        void Sfmc_setDeviceToken (NSData deviceToken);

        // - (void)sfmc_setNotificationRequest:(UNNotificationRequest * _Nonnull)request;
        [Export ("sfmc_setNotificationRequest:")]
        void Sfmc_setNotificationRequest (UNNotificationRequest request);

        // - (void)sfmc_setNotificationUserInfo:(NSDictionary * _Nonnull)userInfo;
        [Export ("sfmc_setNotificationUserInfo:")]
        void Sfmc_setNotificationUserInfo (NSDictionary userInfo);

        // - (void)sfmc_setPushEnabled:(BOOL)pushEnabled;
        [Export ("sfmc_setPushEnabled:")]
        void Sfmc_setPushEnabled (bool pushEnabled);

        // - (void)sfmc_setDebugLoggingEnabled:(BOOL)enabled __SFMC_DEPRECATED_MSG("deprecated, use sfmc_setLogLevel()");
        [Export ("sfmc_setDebugLoggingEnabled:")]
        void Sfmc_setDebugLoggingEnabled (bool enabled);

        // - (void)sfmc_setRegistrationCallback:(void(^ _Nullable)(NSDictionary * _Nullable))registrationCallback;
        [Export ("sfmc_setRegistrationCallback:")]
        void Sfmc_setRegistrationCallback ([NullAllowed] Action<NSDictionary> registrationCallback);

        // - (void)sfmc_unsetRegistrationCallback;
        [Export ("sfmc_unsetRegistrationCallback")]
        void Sfmc_unsetRegistrationCallback ();
    }

    /// <summary>
    /// ForRegion is the C# name for the whole two-part selector. Because it is [Abstract], every
    /// implementer must override it and return the bool that answers the native question for that
    /// message and region.
    /// </summary>
    [Protocol, Model]
    [BaseType (typeof (NSObject))]
    interface MarketingCloudSDKLocationDelegate {
        // @required - (BOOL)shouldShowLocationMessage:(NSDictionary * _Nonnull)message forRegion:(NSDictionary * _Nonnull)region;
        [Export ("sfmc_shouldShowLocationMessage:forRegion:")]
        [Abstract]
        bool ForRegion (NSDictionary message, NSDictionary region);
    }

    /// <summary>
    /// Like ForRegion, this member is required: implementers must override Type, which receives the
    /// URL as an NSUrl and its kind as a plain string.
    /// </summary>
    [Protocol, Model]
    [BaseType (typeof (NSObject))]
    interface MarketingCloudSDKURLHandlingDelegate {
        // @required - (void)handleURL:(NSURL * _Nonnull)url type:(NSString * _Nonnull)type;
        [Export ("sfmc_handleURL:type:")]
        [Abstract]
        void Type (NSUrl url, string type);
    }

    /// <summary>
    /// Name gives the class name the binding registers under natively, in place of SFMCEvent. Both
    /// read-only properties are [Abstract], so each implementation must supply Key and EventId.
    /// </summary>
    [Protocol, Model]
    [BaseType (typeof (NSObject), Name = "APIRequest.SIXEvent")]
    interface SFMCEvent {
        // @required @property (readonly, copy, nonatomic) NSString * _Nonnull key;
        [Abstract]
        [Export ("key")]
        string Key { get; }

        // @required @property (readonly, copy, nonatomic) NSString * _Nonnull eventId;
        [Abstract]
        [Export ("eventId")]
        string EventId { get; }
    }
}
