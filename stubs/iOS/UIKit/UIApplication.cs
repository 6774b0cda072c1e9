// Stand-in for UIKit's application object: Main hands the launch to the host (iOS.Host.AppHost);
// registering for remote notifications hands the app's delegate a device token.
using Foundation;
using iOS.Host;

namespace UIKit;

public enum UIBackgroundFetchResult : ulong { NewData, NoData, Failed }

public partial class UIResponder : NSObject { }

public partial class UIApplication : UIResponder
{
    public static UIApplication SharedApplication { get; } = new();

    /// <summary>Creates the delegate, runs its launch, opens the app's window and runs the text screen.</summary>
    public static void Main(string[] args, string principalClassName, Type delegateType) =>
        AppHost.Run(args, delegateType);

    public nint ApplicationIconBadgeNumber { get; set; }

    public static readonly NSString LaunchOptionsRemoteNotificationKey = new("UIApplicationLaunchOptionsRemoteNotificationKey");

    /// <summary>
    /// Registers with the push service: the app's delegate gets this install's device token through
    /// application:didRegisterForRemoteNotificationsWithDeviceToken:.
    /// </summary>
    public void RegisterForRemoteNotifications()
    {
        var token = NSData.FromArray(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(HostStore.DataDirectory)));
        var registered = AppHost.Delegate?.GetType().GetMethods().FirstOrDefault(m =>
            m.GetCustomAttributes(typeof(ExportAttribute), true).OfType<ExportAttribute>().Any(e => e.Selector == "application:didRegisterForRemoteNotificationsWithDeviceToken:"));
        registered?.Invoke(AppHost.Delegate, [this, token]);
    }
}
