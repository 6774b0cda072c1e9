// Part of the iOS host stand-in: the application's and the window's handlers, so that
// `Handler.MauiContext.Services` answers as on the device. Nothing is drawn.
using Microsoft.Maui.Handlers;

namespace iOS.Host;

sealed class HostApplicationHandler : ApplicationHandler
{
    protected override object CreatePlatformElement() => UIKit.UIApplication.SharedApplication;
}

sealed class HostWindowHandler : WindowHandler
{
    protected override object CreatePlatformElement() => new UIKit.UIView();
}
