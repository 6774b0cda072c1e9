/*
 * Declares the native string constants and enums used by the bindings. Constants exposes extern
 * NSString symbols, such as the error domain, the inbox key, notification names and URL types, as
 * read-only properties that are looked up in the app's own linked code ("__Internal"). Each
 * [Native] enum maps to an NSInteger or NSUInteger. All members except
 * SFKeychainItemExceptionKeychainInaccessible take their number from their position, starting at
 * zero.
 */
using System.Reflection;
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
    /// [Static] makes the generator emit a static class. Each [Field] getter resolves its named
    /// symbol at runtime, so the compiler does not catch a spelling mismatch with the native name.
    /// </summary>
    [Static]
    interface Constants {

        // extern NSString *const _Nonnull MarketingCloudSDKErrorDomain;
        [Field ("MarketingCloudSDKErrorDomain", "__Internal")]
        NSString MarketingCloudSDKErrorDomain { get; }

        // extern NSString *const _Nonnull MarketingCloudSDKInboxMessageKey;
        [Field ("MarketingCloudSDKInboxMessageKey", "__Internal")]
        NSString MarketingCloudSDKInboxMessageKey { get; }

        // extern NSString *const _Nonnull SFMCBeaconRefreshCompleteNotification;
        [Field ("SFMCBeaconRefreshCompleteNotification", "__Internal")]
        NSString SFMCBeaconRefreshCompleteNotification { get; }

        // extern NSString *const _Nonnull SFMCDidDisplayLocationMessageNotification;
        [Field ("SFMCDidDisplayLocationMessageNotification", "__Internal")]
        NSString SFMCDidDisplayLocationMessageNotification { get; }

        // extern NSString *const _Nonnull SFMCDidEnterLocationRegionMessageNotification;
        [Field ("SFMCDidEnterLocationRegionMessageNotification", "__Internal")]
        NSString SFMCDidEnterLocationRegionMessageNotification { get; }

        // extern NSString *const _Nonnull SFMCDidExitLocationRegionMessageNotification;
        [Field ("SFMCDidExitLocationRegionMessageNotification", "__Internal")]
        NSString SFMCDidExitLocationRegionMessageNotification { get; }

        // extern NSString *const _Nonnull SFMCDidRangeBeaconLocationMessageNotification;
        [Field ("SFMCDidRangeBeaconLocationMessageNotification", "__Internal")]
        NSString SFMCDidRangeBeaconLocationMessageNotification { get; }

        // extern NSString *const _Nonnull SFMCFoundationRegistrationResponseSucceededNotification;
        [Field ("SFMCFoundationRegistrationResponseSucceededNotification", "__Internal")]
        NSString SFMCFoundationRegistrationResponseSucceededNotification { get; }

        // extern NSString *const _Nonnull SFMCFoundationUNNotificationReceivedNotification;
        [Field ("SFMCFoundationUNNotificationReceivedNotification", "__Internal")]
        NSString SFMCFoundationUNNotificationReceivedNotification { get; }

        // extern NSString *const _Nonnull SFMCFrameworkDidBlockNotification;
        [Field ("SFMCFrameworkDidBlockNotification", "__Internal")]
        NSString SFMCFrameworkDidBlockNotification { get; }

        // extern NSString *const _Nonnull SFMCFrameworkDidSetupNotification;
        [Field ("SFMCFrameworkDidSetupNotification", "__Internal")]
        NSString SFMCFrameworkDidSetupNotification { get; }

        // extern NSString *const _Nonnull SFMCFrameworkDidTeardownNotification;
        [Field ("SFMCFrameworkDidTeardownNotification", "__Internal")]
        NSString SFMCFrameworkDidTeardownNotification { get; }

        // extern NSString *const _Nonnull SFMCInboxMessagesNewInboxMessagesNotification;
        [Field ("SFMCInboxMessagesNewInboxMessagesNotification", "__Internal")]
        NSString SFMCInboxMessagesNewInboxMessagesNotification { get; }

        // extern NSString *const _Nonnull SFMCInboxMessagesNotificationHandledNotification;
        [Field ("SFMCInboxMessagesNotificationHandledNotification", "__Internal")]
        NSString SFMCInboxMessagesNotificationHandledNotification { get; }

        // extern NSString *const _Nonnull SFMCInboxMessagesRefreshCompleteNotification;
        [Field ("SFMCInboxMessagesRefreshCompleteNotification", "__Internal")]
        NSString SFMCInboxMessagesRefreshCompleteNotification { get; }

        // extern NSString *const _Nonnull SFMCInboxMessagesUpdateStatusCompleteNotification;
        [Field ("SFMCInboxMessagesUpdateStatusCompleteNotification", "__Internal")]
        NSString SFMCInboxMessagesUpdateStatusCompleteNotification { get; }

        // extern NSString *const _Nonnull SFMCLocationDidFixLocationNotification;
        [Field ("SFMCLocationDidFixLocationNotification", "__Internal")]
        NSString SFMCLocationDidFixLocationNotification { get; }

        // extern NSString *const _Nonnull SFMCLocationDidReceiveLocationUpdateNotification;
        [Field ("SFMCLocationDidReceiveLocationUpdateNotification", "__Internal")]
        NSString SFMCLocationDidReceiveLocationUpdateNotification { get; }

        // extern NSString *const _Nonnull SFMCLocationDidStartMonitoringForRegionNotification;
        [Field ("SFMCLocationDidStartMonitoringForRegionNotification", "__Internal")]
        NSString SFMCLocationDidStartMonitoringForRegionNotification { get; }

        // extern NSString *const _Nonnull SFMCLocationGeofenceRefreshCompleteNotification;
        [Field ("SFMCLocationGeofenceRefreshCompleteNotification", "__Internal")]
        NSString SFMCLocationGeofenceRefreshCompleteNotification { get; }

        // extern NSString *const _Nonnull SFMCOpenDirectMessageNotificationHandledNotification;
        [Field ("SFMCOpenDirectMessageNotificationHandledNotification", "__Internal")]
        NSString SFMCOpenDirectMessageNotificationHandledNotification { get; }

        // extern NSString *const _Nonnull SFMCURLTypeAction;
        [Field ("SFMCURLTypeAction", "__Internal")]
        NSString SFMCURLTypeAction { get; }

        // extern NSString *const _Nonnull SFMCURLTypeCloudPage;
        [Field ("SFMCURLTypeCloudPage", "__Internal")]
        NSString SFMCURLTypeCloudPage { get; }

        // extern NSString *const _Nonnull SFMCURLTypeOpenDirect;
        [Field ("SFMCURLTypeOpenDirect", "__Internal")]
        NSString SFMCURLTypeOpenDirect { get; }
    }

    /// <summary>
    /// ulong matches NSUInteger. The single code is fixed at 1, so
    /// default(SFKeychainItemExceptionErrorCode), which is 0, has no named member.
    /// </summary>
    [ObjCRuntime.NativeAttribute ()]
    public enum SFKeychainItemExceptionErrorCode : ulong
    {
        SFKeychainItemExceptionKeychainInaccessible = 1,
    }

    /// <summary>
    /// The values are None = 0, Auto = 1 and Manual = 2, so a default-initialized field reads as
    /// None.
    /// </summary>
    [ObjCRuntime.NativeAttribute ()]
    public enum MELLEVEXDataMergePolicy : long
    {
        None,
        Auto,
        Manual,
    }
}

// The generated binding names these enums in the binding's own namespace.
namespace MarketingCloudSDK.Mellevex.iOS {

    /// <summary>
    /// Position fixes each value, from AppForegrounded = 0 up to ScreenEntry = 3; inserting or
    /// reordering a member shifts every value after it.
    /// </summary>
    [ObjCRuntime.NativeAttribute ()]
    public enum MelleVexBehaviorType : long
    {
        AppForegrounded,
        AppBackgrounded,
        AppVersionChanged,
        ScreenEntry,
    }

    /// <summary>
    /// OptIn is 0 and None is 3, so default(MelleVexConsent) reads as OptIn, not None.
    /// </summary>
    [ObjCRuntime.NativeAttribute ()]
    public enum MelleVexConsent : long
    {
        OptIn,
        OptOut,
        Pending,
        None,
    }

    /// <summary>
    /// The values are Engagement = 0, Identity = 1 and System = 2.
    /// </summary>
    [ObjCRuntime.NativeAttribute ()]
    public enum MelleVexEventCategory : long
    {
        Engagement,
        Identity,
        System,
    }

    /// <summary>
    /// The values run from Debug = 0 to None = 4, so a numeric test such as level &gt;= Warn
    /// matches Warn, Error, Fault and None.
    /// </summary>
    [ObjCRuntime.NativeAttribute ()]
    public enum MelleVexLogLevel : long
    {
        Debug,
        Warn,
        Error,
        Fault,
        None,
    }

    /// <summary>
    /// There are seventeen categories, numbered by position from Auth = 0 through Util = 16, with
    /// Sdk = 6.
    /// </summary>
    [ObjCRuntime.NativeAttribute ()]
    public enum MelleVexLoggerCategory : long
    {
        Auth,
        Behavior,
        Encryption,
        EventBus,
        Network,
        Module,
        Sdk,
        Storage,
        Consent,
        Coredata,
        Database,
        Event,
        Identity,
        Interface,
        Location,
        Session,
        Util,
    }

    /// <summary>
    /// Here Sdk is 2, while MelleVexLoggerCategory.Sdk is 6. Members with the same name in
    /// different enums are unrelated values, and converting between them needs an explicit cast.
    /// </summary>
    [ObjCRuntime.NativeAttribute ()]
    public enum MelleVexMessageProducer : long
    {
        Cdp,
        Push,
        Sdk,
    }

    /// <summary>
    /// Cdp = 0 and Push = 1 are the same numbers as in MelleVexMessageProducer, but the two are
    /// distinct enum types.
    /// </summary>
    [ObjCRuntime.NativeAttribute ()]
    public enum MelleVexModuleName : long
    {
        Cdp,
        Push,
    }

    /// <summary>
    /// The values run from Cancelled = 0 through Operational = 5, so a default-initialized status
    /// reads as Cancelled rather than Inactive.
    /// </summary>
    [ObjCRuntime.NativeAttribute ()]
    public enum MelleVexModuleStatus : long
    {
        Cancelled,
        Disabled,
        Failed,
        Inactive,
        Initializing,
        Operational,
    }

    /// <summary>
    /// TokenFetchFailed takes 0 and RequestAlreadyInFlight takes 3. Since 0 is itself an error, no
    /// value here stands for success.
    /// </summary>
    [ObjCRuntime.NativeAttribute ()]
    public enum MelleVexNetworkManagerError : long
    {
        TokenFetchFailed,
        TokenRefreshFailed,
        TooManyRequests,
        RequestAlreadyInFlight,
    }

    /// <summary>
    /// The values are Cancelled = 0, Error = 1, Success = 2 and Timeout = 3, so a zero or default
    /// result is Cancelled, not Success.
    /// </summary>
    [ObjCRuntime.NativeAttribute ()]
    public enum MelleVexOperationResult : long
    {
        Cancelled,
        Error,
        Success,
        Timeout,
    }
}
