/*
 * iOS application delegate that builds the MAUI app and runs launch steps: credential and badge
 * resets, the analytics debug flag, the notification delegate, the marketing SDK, purchases and
 * the keyboard observer. It passes the APNs token to Firebase Messaging and does foreground and
 * activation work. The flag isLaunchedByPushNotifiaction is written in FinishedLaunching before
 * the SDK starts, and it is read by the SDK's completion callback. Most collaborators are fetched
 * from the MAUI service container at the point of use rather than kept in fields.
 */
using System.Diagnostics;
using Foundation;
using Firebase.CloudMessaging;
using Microsoft.Extensions.Configuration;
using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using LORVINOR.Forms.Services;
using LORVINOR.iOS.Services;
using LORVINOR.iOS.Services.Salesforce;
using LORVINOR.iOS.Utils;
using Serilog;
using UIKit;
using UserNotifications;

namespace LORVINOR.iOS;

[Register("AppDelegate")]
public partial class AppDelegate : MauiUIApplicationDelegate
{
    bool isMarketingCloudEnabled;
    /// <summary>
    /// Written once at launch and read by MarketingCloudInitializeComplete, both to decide the
    /// listener's push flag and to tell InAppMessageDelegate how the app started.
    /// </summary>
    bool isLaunchedByPushNotifiaction = false;
    private InterfaceOrientationHelper _orientationHelper =>
        MauiUIApplicationDelegate.Current.Services.GetService<InterfaceOrientationHelper>();

    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();

    /// <summary>
    /// The launch steps run once the app's services exist and before its window opens, so the first
    /// page sees the keychain as it will stay; the marketing SDK's start tells the push listener that
    /// the app is ready, and the store's purchases reach the app from launch on.
    /// </summary>
    public override bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
    {
        ResetKeychainIfNeeded();
        ResetBadgeIfNeeded();
        EnableAnalyticsDebugViewIfNeeded();
        // Null launch options, as on an ordinary tap of the icon, give false through the
        // null-conditional comparison. This is set before the SDK initializer so the callback sees
        // it whenever it fires.
        isLaunchedByPushNotifiaction = launchOptions?.ContainsKey(UIApplication.LaunchOptionsRemoteNotificationKey) == true;
        // The as cast gives null if the registered listener does not derive from
        // UNUserNotificationCenterDelegate, which would leave the notification center without a
        // delegate.
        UNUserNotificationCenter.Current.Delegate = MauiUIApplicationDelegate.Current.Services.GetService<IPushNotificationListener>() as UNUserNotificationCenterDelegate;
        MarketingCloudSdkInitializer.Initialize(MarketingCloudInitializeComplete);
        MauiUIApplicationDelegate.Current.Services.GetService<LORVINOR.Core.Purchase.IInAppPurchaseService>().Initialize();
        KeyboardObserver.Init();
        return base.FinishedLaunching(application, launchOptions);
    }

    void MarketingCloudInitializeComplete(bool result)
    {
        var service = MauiUIApplicationDelegate.Current.Services.GetService<IPushNotificationListener>();

        // Only clears the flag. On a push launch, the listener keeps whatever value it already
        // holds.
        if(!isLaunchedByPushNotifiaction)
            service.IsFromPushNotification = false;

        service.OnApplicationReady();

        // The marketing service takes the SDK's in-app messages and links, and learns whether the SDK started configured.
        InAppMessageDelegate.Initialize(MauiUIApplicationDelegate.Current.Services.GetService<ISalesforceService>(), isLaunchedByPushNotifiaction);
        // Broadcasts the SDK's start result as a bool to MessagingCenter subscribers of
        // "MCInitializeComplete".
        MessagingCenter.Send<object, bool>(this, "MCInitializeComplete", result);
    }

    /// <summary>
    /// Resets the keychain if the API Base URL changed. 
    /// In other words, we remove credentials if the user swithced to a different environment (Production, Staging, etc).
    /// </summary>
    void ResetKeychainIfNeeded()
    {
        var appSettings = MauiUIApplicationDelegate.Current.Services.GetService<IConfiguration>();
        var mainSettings = Foundation.NSUserDefaults.StandardUserDefaults;
        // Only a hash of the base URI is stored. On a first install nothing is stored, so
        // StringForKey returns null, the comparison fails, and credentials are cleared while the
        // hash is saved.
        var sha256 = appSettings["ApiServerBaseUri"].ToSha256();

        if(sha256 != mainSettings.StringForKey(Core.Constants.UserDefaultKeys.ApiSha256))
        {
            mainSettings.RemoveObject(Core.Constants.UserDefaultKeys.ApiSha256);
            mainSettings.SetString(appSettings["ApiServerBaseUri"].ToSha256(), Core.Constants.UserDefaultKeys.ApiSha256);
            // Flushes the new hash before the keychain is cleared.
            mainSettings.Synchronize();
            KeyChain.ClearCredentials();
        }
    }     

    static void ResetBadgeIfNeeded()
    {
        var mainSettings = Foundation.NSUserDefaults.StandardUserDefaults;

        // BoolForKey returns false for a missing key, so this runs once per install. The badge
        // clear is not awaited, and the flag is set whether or not that call succeeds.
        if(mainSettings.BoolForKey(UserDefaultKeys.ResetBadgeNumber) == false)
        {
            MauiUIApplicationDelegate.Current.Services.GetService<IAppBadgeService>().ClearBadgeAsync();
            mainSettings.SetBool(true, UserDefaultKeys.ResetBadgeNumber);
            mainSettings.Synchronize();
        }
    }
    
    private void EnableAnalyticsDebugViewIfNeeded()
    {
        var mainSettings = Foundation.NSUserDefaults.StandardUserDefaults;

        // Nothing changes unless this defaults flag is on. The Any check stops a second
        // "-FIRDebugEnabled" from being added on later calls from OnActivated.
        if(mainSettings.BoolForKey(UserDefaultKeys.EnableAnalyticsDebugView))
        {
            var arguments = Foundation.NSProcessInfo.ProcessInfo.Arguments.ToList();

            if(arguments.Any(x => x == "-FIRDebugEnabled") == false)
            {
                // Looks up the index in a fresh copy of the same process arguments, so the index
                // matches the list being edited. For example, ["app", "FIRAnalyticsDebugEnabled"]
                // becomes ["app", "-FIRDebugEnabled"], and ["app"] becomes ["app",
                // "-FIRDebugEnabled"].
                var index = Foundation.NSProcessInfo.ProcessInfo.Arguments.ToList().FindIndex(x => x == "FIRAnalyticsDebugEnabled");

                if(index > -1)
                {
                    arguments[index] = "-FIRDebugEnabled";
                }
                else
                {
                    arguments.Add("-FIRDebugEnabled");
                }

                // Overwrites the process's argument array through key-value coding on "arguments".
                Foundation.NSProcessInfo.ProcessInfo.SetValueForKey(Foundation.NSArray.FromStrings(arguments.ToArray()), new Foundation.NSString("arguments"));

                mainSettings.SetBool(true, UserDefaultKeys.EnableAnalyticsDebugView);
            }
        }
    }

    [Export("application:didRegisterForRemoteNotificationsWithDeviceToken:")]
    public void RegisteredForRemoteNotifications(UIApplication application, NSData deviceToken)
    {
        // Firebase Messaging needs the APNs token to map this device to its FCM registration
        // token.
        Messaging.SharedInstance.ApnsToken = deviceToken;
    }

    [Export("application:didFailToRegisterForRemoteNotificationsWithError:")]
    public void FailedToRegisterForRemoteNotifications(UIApplication application, NSError error)
    {
       Log.ForContext<AppDelegate>().Error("Failed To Register RemoteNotifications dur to: {Error}", error);
    }

    [Export("application:didReceiveRemoteNotification:fetchCompletionHandler:")]
    public void DidReceiveRemoteNotification(UIApplication application, NSDictionary userInfo, Action<UIBackgroundFetchResult> completionHandler)
    {
        // Reports NoData at once without reading userInfo. The completion handler must be called
        // for every delivery.
        completionHandler(UIBackgroundFetchResult.NoData);
    }

    public override void WillTerminate(UIApplication application)
    {
        base.WillTerminate(application);

        // A static flag set after the base call, so other code can tell the app is terminating.
        InterfaceOrientationHelper.AppWillTerminate = true;
    }

    public override async void WillEnterForeground(UIApplication application)
    {
        base.WillEnterForeground(application);

        var didAuthorizedPush = await MauiUIApplicationDelegate.Current.Services.GetService<IPushNotification>().IsAuthorized();

        // The badge is cleared only for a signed-in user who has not authorized push. The clear is
        // not awaited.
        if(MauiUIApplicationDelegate.Current.Services.GetService<IAppAuthentication>().IsUserAuthenticated 
            && didAuthorizedPush == false)
        {
            MauiUIApplicationDelegate.Current.Services.GetService<IAppBadgeService>().ClearBadgeAsync();
        }
    }

    /// <summary>
    /// Resolved from the container on every access, not cached.
    /// </summary>
    BranchIOService BranchService => MauiUIApplicationDelegate.Current.Services.GetService<BranchIOService>();

    /// <summary>
    /// A link the system opens the app with goes to the link SDK's session.
    /// </summary>
    public override bool OpenUrl(UIApplication application, NSUrl url, NSDictionary options) => BranchService.OpenUrl(url);

    void InitDefaultNavBarTitle()
    {
        // The large-title font is set only on iOS 16 and later, so earlier versions keep the
        // system style.
        if(OperatingSystem.IsIOSVersionAtLeast(16, 0))
        {
            var descriptor = new UIStringAttributes
            {
                Font = UIFont.FromName("Lato-Black", 20)
            };

            UINavigationBar.Appearance.LargeTitleTextAttributes = descriptor;
        }
    }

    /// <summary>
    /// Runs on every activation, not only the first, so each step here must tolerate repeats.
    /// </summary>
    public override void OnActivated(UIApplication application)
    {
        base.OnActivated(application);

        BranchService.OpenAppWindows();

        ATTService.RequestTracking();
        
        InitDefaultNavBarTitle();
        
        EnableAnalyticsDebugViewIfNeeded();

        SetProcessArgument("-FIRAnalyticsDebugEnabled");
    }

    void SetProcessArgument(string argument)
    {
        // Counts exact matches. Only two or more copies trigger a change: the OS_ACTIVITY_MODE
        // variable is cleared and the argument array is replaced by the single argument. For
        // example, ["app", "-FIRAnalyticsDebugEnabled", "-FIRAnalyticsDebugEnabled"] becomes
        // ["-FIRAnalyticsDebugEnabled"].
        var isArgumentDuplicated = NSProcessInfo.ProcessInfo.Arguments.ToList().Count(x => x == argument) > 1;

        if(isArgumentDuplicated)
        {
            Debug.WriteLine("[SetProcessArgument FIRAnalyticsDebugEnabled ERROR] clear environment/ setting duplicated");
            Environment.SetEnvironmentVariable("OS_ACTIVITY_MODE", null);
            NSProcessInfo.ProcessInfo.SetValueForKey(NSArray.FromStrings(argument), new NSString("arguments"));
        }
    }
}
