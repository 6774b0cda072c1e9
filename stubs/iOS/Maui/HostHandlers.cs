// Part of the iOS host stand-in: the application's and the window's handlers, so that
// `Handler.MauiContext.Services` answers as on the device, and the app can quit itself
// (Application.Quit). Nothing is drawn.
using Microsoft.Maui.Handlers;

namespace iOS.Host;

sealed class HostApplicationHandler : ApplicationHandler
{
    static readonly CommandMapper<IApplication, ApplicationHandler> s_commands = new(CommandMapper)
    {
        ["Terminate"] = (_, _, _) => AppHost.Quit(),
    };

    public HostApplicationHandler() : base(Mapper, s_commands)
    {
    }

    protected override object CreatePlatformElement() => UIKit.UIApplication.SharedApplication;
}

sealed class HostWindowHandler : WindowHandler
{
    protected override object CreatePlatformElement() => new UIKit.UIView();
}
