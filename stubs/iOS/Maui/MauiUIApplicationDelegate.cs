// Stand-in for MAUI's iOS application delegate (iOS-only in MAUI): WillFinishLaunching builds the
// MauiApp, FinishedLaunching creates the application's window and the key UIWindow; the lifecycle calls go on to it.
using Foundation;
using iOS.Host;
using UIKit;

namespace Microsoft.Maui;

public abstract class MauiUIApplicationDelegate : UIResponder, IPlatformApplication
{
    protected MauiUIApplicationDelegate() => Current = this;

    public static MauiUIApplicationDelegate Current { get; private set; }

    public IServiceProvider Services { get; protected set; }

    public IApplication Application { get; protected set; }

    protected abstract MauiApp CreateMauiApp();

    public virtual bool WillFinishLaunching(UIApplication application, NSDictionary launchOptions)
    {
        IPlatformApplication.Current = this;
        var mauiApp = CreateMauiApp();
        Services = mauiApp.Services;
        return true;
    }

    public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions)
    {
        Application = Services.GetRequiredService<IApplication>();
        var context = new MauiContext(Services);
        var applicationHandler = new HostApplicationHandler();
        applicationHandler.SetMauiContext(context);
        applicationHandler.SetVirtualView(Application);
        AppHost.Window = Application.CreateWindow(new ActivationState(context));
        var windowHandler = new HostWindowHandler();
        windowHandler.SetMauiContext(context);
        windowHandler.SetVirtualView(AppHost.Window);
        AppHost.Window.Created();
        // The key UIWindow gets an empty UIViewController as its root in this stub, so nothing of
        // the application's page is shown, unlike MAUI, whose key window hosts the window's page.
        new UIWindow { RootViewController = new UIViewController() }.MakeKeyAndVisible();
        return true;
    }

    public virtual void OnActivated(UIApplication application) => AppHost.Window?.Activated();

    public virtual void OnResignActivation(UIApplication application) => AppHost.Window?.Deactivated();

    public virtual void DidEnterBackground(UIApplication application) => AppHost.Window?.Stopped();

    public virtual void WillEnterForeground(UIApplication application) => AppHost.Window?.Resumed();

    public virtual void WillTerminate(UIApplication application) => AppHost.Window?.Destroying();

    public virtual bool OpenUrl(UIApplication application, NSUrl url, NSDictionary options) => false;
}
