// Part of the iOS host stand-in: what iOS does for the app. It creates the application delegate,
// runs its launch, opens and activates the app's window, then runs the text screen on standard
// input and output until `quit` or the end of input.
using System.Text.Json;
using Foundation;
using Microsoft.Maui.Dispatching;
using UIKit;
using UserNotifications;

namespace iOS.Host;

public static class AppHost
{
    public static IWindow Window { get; internal set; }

    public static MauiUIApplicationDelegate Delegate { get; private set; }

    /// <summary>Whether the app quit itself; the screen then reads no more commands.</summary>
    internal static bool HasQuit { get; private set; }

    internal static void Quit()
    {
        HasQuit = true;
        HostEssentials.Record("app quit");
    }

    public static void Run(string[] args, Type delegateType)
    {
        var loop = new HostLoop();
        SynchronizationContext.SetSynchronizationContext(loop);
        var dispatcher = new HostDispatcher(loop);
        DispatcherProvider.SetCurrent(dispatcher);
        HostEssentials.Install(loop);

        var app = UIApplication.SharedApplication;
        loop.Run(() =>
        {
            Delegate = (MauiUIApplicationDelegate)Activator.CreateInstance(delegateType);
            var options = new NSDictionary();
            Delegate.WillFinishLaunching(app, options);
            Delegate.FinishedLaunching(app, options);
        });
        loop.Run(() => Delegate.OnActivated(app));

        new Screen(loop, Console.In, Console.Out).Run();

        loop.Run(() => Delegate.WillTerminate(app));
    }

    /// <summary>The system opens the app with a link, as iOS does for a tapped universal or custom-scheme link.</summary>
    internal static void OpenUrl(string url) =>
        Delegate.OpenUrl(UIApplication.SharedApplication, new NSUrl(url), new NSDictionary());

    /// <summary>
    /// The user taps a delivered remote notification whose payload is the JSON object given (its title, if
    /// any, under "aps"); objects become dictionaries, strings strings, numbers and booleans numbers.
    /// </summary>
    internal static void Notify(string json)
    {
        var payload = (NSDictionary)FromJson(JsonDocument.Parse(json).RootElement);
        var title = (payload["aps"] as NSDictionary)?["title"]?.ToString();
        UNUserNotificationCenter.Current.Tap(new UNNotificationContent { Title = title, UserInfo = payload });
    }

    static NSObject FromJson(JsonElement element) => element.ValueKind switch
    {
        JsonValueKind.Object => element.EnumerateObject().Aggregate(new NSMutableDictionary(), (d, p) => { d[new NSString(p.Name)] = FromJson(p.Value); return d; }),
        JsonValueKind.String => new NSString(element.GetString()),
        JsonValueKind.True or JsonValueKind.False => new NSNumber(element.GetBoolean()),
        JsonValueKind.Number => new NSNumber(element.GetDouble()),
        _ => null,
    };
}
