// Stand-in for UIKit's application object: Main hands the launch to the host (iOS.Host.AppHost).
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
}
