/*
 * Declares AuthEventType, an NSInteger-backed native enum whose only member, Login, has the value
 * zero.
 */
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
    [Native]
    public enum AuthEventType : long {
        Login,
    }

}
