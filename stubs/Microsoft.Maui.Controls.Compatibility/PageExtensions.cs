// Stand-in for Microsoft.Maui.Controls.Compatibility's iOS page extensions: a page's view controller
// (one per page, kept as long as the page lives), on which the app presents native controllers.
using System.Runtime.CompilerServices;
using UIKit;

namespace Microsoft.Maui.Controls.Compatibility.Platform.iOS;

public static class PageExtensions
{
    static readonly ConditionalWeakTable<Page, UIViewController> s_controllers = new();

    public static UIViewController ToViewController(this Page page) =>
        s_controllers.GetValue(page, p => new UIViewController { Title = p.Title });
}
