// Stand-in for MAUI's iOS-only platform views and conversions (Microsoft.Maui.Platform): UIKit stand-in
// views that keep their values.
using Foundation;
using Microsoft.Maui.Graphics;
using UIKit;
using WebKit;

namespace Microsoft.Maui.Platform
{
    public partial class MauiTextField : UITextField
    {
        public MauiTextField() { }
        public MauiTextField(ObjCRuntime.NativeHandle handle) : base(handle) { }
    }

    public partial class NoCaretField : UITextField { }

    public partial class MauiPicker : NoCaretField { }

    public partial class MauiTimePicker : NoCaretField
    {
        public UIDatePicker Picker { get; } = new();
    }

    public partial class MauiScrollView : UIScrollView { }

    public partial class ContentView : UIView { }

    public partial class MauiWebViewNavigationDelegate : WKNavigationDelegate
    {
        public MauiWebViewNavigationDelegate(Microsoft.Maui.Handlers.IWebViewHandler handler) => Handler = handler;
        protected Microsoft.Maui.Handlers.IWebViewHandler Handler { get; }
    }

    public partial class PageViewController : UIViewController
    {
        /// <summary>
        /// This stub only stores the page and context, while MAUI's PageViewController also builds
        /// the page's platform view.
        /// </summary>
        public PageViewController(IView page, IMauiContext mauiContext) { CurrentView = page; MauiContext = mauiContext; }
        public IView CurrentView { get; }
        public IMauiContext MauiContext { get; }
    }

    public static partial class PlatformConversions
    {
        public static UIColor ToPlatform(this Color color) =>
            UIColor.FromRGBA(color.Red, color.Green, color.Blue, color.Alpha);

        public static CoreGraphics.CGColor ToCGColor(this Color color) => color.ToPlatform().CGColor;

        public static DateTime ToDateTime(this NSDate date) => ((DateTime)date).ToLocalTime();

        public static NSDate ToNSDate(this DateTime date) => (NSDate)date;
    }
}
