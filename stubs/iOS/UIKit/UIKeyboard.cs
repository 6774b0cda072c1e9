// Stand-in for UIKit's keyboard notifications: observers hear the keyboard show and hide when the
// host posts it (UIKeyboard.Notifications.Post).
using CoreGraphics;
using Foundation;

namespace UIKit;

public partial class UIKeyboardEventArgs(NSNotification notification, CGRect frameEnd) : NSNotificationEventArgs(notification)
{
    /// <summary>
    /// Only the end frame is read from the notification, so FrameBegin and AnimationDuration stay
    /// at their defaults; UIKit's keyboard notifications also carry the begin frame and the
    /// animation duration.
    /// </summary>
    public CGRect FrameEnd { get; } = frameEnd;
    public CGRect FrameBegin { get; init; }
    public double AnimationDuration { get; init; }
}

public static partial class UIKeyboard
{
    public static readonly NSString WillShowNotification = new("UIKeyboardWillShowNotification");
    public static readonly NSString WillHideNotification = new("UIKeyboardWillHideNotification");

    public static partial class Notifications
    {
        public static NSObject ObserveWillShow(EventHandler<UIKeyboardEventArgs> handler) => Observe(WillShowNotification, handler);

        public static NSObject ObserveWillHide(EventHandler<UIKeyboardEventArgs> handler) => Observe(WillHideNotification, handler);

        static NSObject Observe(NSString name, EventHandler<UIKeyboardEventArgs> handler) =>
            NSNotificationCenter.DefaultCenter.AddObserver(name, n =>
                handler(null, new UIKeyboardEventArgs(n, n.UserInfo?["UIKeyboardFrameEndUserInfoKey"] is NSValue v ? v.CGRectValue : CGRect.Empty)));

        /// <summary>The keyboard shows (with its final frame) or hides.</summary>
        public static void Post(bool show, CGRect frameEnd)
        {
            var info = new NSMutableDictionary();
            info[new NSString("UIKeyboardFrameEndUserInfoKey")] = NSValue.FromCGRect(frameEnd);
            NSNotificationCenter.DefaultCenter.PostNotificationName(show ? WillShowNotification : WillHideNotification, null, info);
        }
    }
}
