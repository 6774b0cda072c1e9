/*
 * Connects iOS view-controller lifecycle events to ContentPageBase pages. The nested controller
 * pushes safe-area insets to the page whenever UIKit reports a change, and again 100 ms after the
 * view appears, through the page's handler. Before the view appears, it publishes the page
 * background colour to PageContext.
 */
using Microsoft.Maui.Platform;
using LORVINOR.Forms;
using UIKit;

namespace BradeNor.Handlers;

public partial class ContentPageBaseHandler : Microsoft.Maui.Handlers.PageHandler
{
    internal class ContentPageBaseViewController : PageViewController
    {
        public ContentPageBaseViewController(IView page, IMauiContext mauiContext) : base(page, mauiContext)
        {
        }

        public override void ViewSafeAreaInsetsDidChange()
        {
            base.ViewSafeAreaInsetsDidChange();

            var left = View.SafeAreaInsets.Left;
            var right = View.SafeAreaInsets.Right;
            var top = View.SafeAreaInsets.Top;
            var bottom = View.SafeAreaInsets.Bottom;

            var view = (CurrentView as ContentPageBase);
            // Thickness takes left, top, right, bottom, which differs from the
            // top-left-bottom-right order of UIEdgeInsets, so each value is read by name.
            view?.NotifyWindowInsetsChanged(new Thickness(left, top, right, bottom));
        }

        public override void ViewWillAppear(bool animated)
        {
            base.ViewWillAppear(animated);
            PageContext.PageBackgroundColor = ((CurrentView as ContentPageBase)?.BackgroundColor ?? Colors.Transparent).ToPlatform(); 
        }

        public override async void ViewDidAppear(bool animated)
        {
            base.ViewDidAppear(animated);
            
            //wait for the view to fully appear
            await Task.Delay(100);
            
            // If the page is not a ContentPageBase or its handler is not a ContentPageBaseHandler,
            // the casts below yield null and SafeAreaChanged is skipped.
            var left = View.SafeAreaInsets.Left;
            var right = View.SafeAreaInsets.Right;
            var top = View.SafeAreaInsets.Top;
            var bottom = View.SafeAreaInsets.Bottom;

            ((CurrentView as ContentPageBase)?.Handler as ContentPageBaseHandler)?.SafeAreaChanged(new Thickness(left, top, right, bottom));
        }
    }
}
