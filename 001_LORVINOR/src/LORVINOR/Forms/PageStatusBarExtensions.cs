/*
 * Attaches a status bar colour and a UIKit status bar style to a page through the iOS
 * platform-specific configuration. Each setter stores its value on the configured page and returns
 * the same configuration, so the calls chain.
 */
using Microsoft.Maui.Controls.PlatformConfiguration;
using UIKit;

namespace LORVINOR.Forms;

/// <summary>
/// The status bar colour and style a page asks for while it shows; kept on the page.
/// </summary>
public static class PageStatusBarExtensions
{
    /// <summary>
    /// Defaults to null, so a page without a colour set has none. The style defaults to
    /// UIStatusBarStyle.Default.
    /// </summary>
    public static readonly BindableProperty StatusBarColorProperty =
        BindableProperty.CreateAttached("StatusBarColor", typeof(Color), typeof(PageStatusBarExtensions), null);

    public static readonly BindableProperty StatusBarStyleProperty =
        BindableProperty.CreateAttached("StatusBarStyle", typeof(UIStatusBarStyle), typeof(PageStatusBarExtensions), UIStatusBarStyle.Default);

    public static IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.iOS, Page> SetStatusBarColor(
        this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.iOS, Page> config, Color color)
    {
        config.Element.SetValue(StatusBarColorProperty, color);
        return config;
    }

    public static IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.iOS, Page> SetStatusBarStyle(
        this IPlatformElementConfiguration<Microsoft.Maui.Controls.PlatformConfiguration.iOS, Page> config, UIStatusBarStyle style)
    {
        config.Element.SetValue(StatusBarStyleProperty, style);
        return config;
    }
}
