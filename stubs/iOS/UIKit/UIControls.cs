// Stand-in for UIKit's controls, scroll views, bars and navigation controllers: each keeps its values
// and raises its events when the code (or the host) changes them; nothing is drawn.
using CoreGraphics;
using Foundation;

namespace UIKit;

[Flags]
public enum UIControlEvent : ulong { TouchUpInside = 1 << 6, ValueChanged = 1 << 12, EditingDidBegin = 1 << 16, EditingChanged = 1 << 17, EditingDidEnd = 1 << 18 }

public enum UIControlState : ulong { Normal = 0, Highlighted = 1, Disabled = 2, Selected = 4 }

[Flags]
public enum UIInterfaceOrientationMask : ulong { Portrait = 2, LandscapeLeft = 16, LandscapeRight = 8, PortraitUpsideDown = 4, Landscape = 24, All = 30, AllButUpsideDown = 26 }

public enum UIStatusBarStyle : long { Default, LightContent, DarkContent = 3 }

public enum UIBarMetrics : long { Default, Compact }

public enum UIBarButtonItemStyle : long { Plain, Bordered, Done }

public enum UIBarButtonSystemItem : long { Done, Cancel, FlexibleSpace = 5, FixedSpace = 6 }

public enum UIScrollViewContentInsetAdjustmentBehavior : long { Automatic, ScrollableAxes, Never, Always }

public partial class UIControl : UIView
{
    readonly Dictionary<UIControlEvent, EventHandler> _handlers = new();
    public UIControl() { }
    protected internal UIControl(ObjCRuntime.NativeHandle handle) : base(handle) { }
    public bool Enabled { get; set; } = true;
    public bool Selected { get; set; }

    public void AddTarget(EventHandler notification, UIControlEvent events) =>
        _handlers[events] = _handlers.GetValueOrDefault(events) + notification;

    /// <summary>
    /// Removal matches only the exact mask used when adding. A handler added for EditingChanged |
    /// EditingDidEnd stays registered after RemoveTarget for EditingDidEnd alone, unlike UIKit,
    /// which removes it for the named events.
    /// </summary>
    public void RemoveTarget(EventHandler notification, UIControlEvent events) =>
        _handlers[events] = _handlers.GetValueOrDefault(events) - notification;

    /// <summary>Raises the event, as a touch or an edit does.</summary>
    public void SendActionForControlEvents(UIControlEvent events)
    {
        foreach (var (key, handler) in _handlers.ToList())
            if ((key & events) != 0)
                handler?.Invoke(this, EventArgs.Empty);
    }
}

public partial class UITextAttributes
{
    public UIFont Font { get; set; }
    public UIColor TextColor { get; set; }
}

public partial class UITextField : UIControl
{
    public UITextField() { }
    protected internal UITextField(ObjCRuntime.NativeHandle handle) : base(handle) { }
    /// <summary>
    /// Text starts as null in this stub, while UIKit's text field returns an empty string when
    /// nothing has been set.
    /// </summary>
    public string Text { get; set; }
    public string Placeholder { get; set; }
    public UIFont Font { get; set; }
    public UIColor TextColor { get; set; }
    public UIView InputAccessoryView { get; set; }
    public UIView InputView { get; set; }
    public event EventHandler EditingDidBegin { add => AddTarget(value, UIControlEvent.EditingDidBegin); remove => RemoveTarget(value, UIControlEvent.EditingDidBegin); }
    public event EventHandler EditingDidEnd { add => AddTarget(value, UIControlEvent.EditingDidEnd); remove => RemoveTarget(value, UIControlEvent.EditingDidEnd); }
    public event EventHandler EditingChanged { add => AddTarget(value, UIControlEvent.EditingChanged); remove => RemoveTarget(value, UIControlEvent.EditingChanged); }
}

public partial class UILabel : UIView
{
    public string Text { get; set; }
    public NSAttributedString AttributedText { get; set; }
    public UIFont Font { get; set; }
    public UIColor TextColor { get; set; }
    public bool AdjustsFontSizeToFitWidth { get; set; }
    public nint Lines { get; set; } = 1;
}

public partial class UIImageView : UIView
{
    public UIImage Image { get; set; }
}

public partial class UIDatePicker : UIControl
{
    public NSDate Date { get; set; } = NSDate.Now;
}

public partial class WillEndDraggingEventArgs(CGPoint velocity, CGPoint targetContentOffset) : EventArgs
{
    public CGPoint Velocity { get; } = velocity;
    public CGPoint TargetContentOffset { get; set; } = targetContentOffset;
}

public partial class UIScrollView : UIView
{
    public static readonly nfloat DecelerationRateNormal = 0.998f;
    public static readonly nfloat DecelerationRateFast = 0.99f;

    public UIScrollView() { }
    protected internal UIScrollView(ObjCRuntime.NativeHandle handle) : base(handle) { }

    public CGPoint ContentOffset { get; set; }
    public CGSize ContentSize { get; set; }
    public UIEdgeInsets ContentInset { get; set; }
    public nfloat DecelerationRate { get; set; } = DecelerationRateNormal;
    public bool Bounces { get; set; } = true;
    public bool ScrollEnabled { get; set; } = true;
    public UIScrollViewContentInsetAdjustmentBehavior ContentInsetAdjustmentBehavior { get; set; }

    public event EventHandler Scrolled;
    public event EventHandler<WillEndDraggingEventArgs> WillEndDragging;

    public virtual void SetContentOffset(CGPoint contentOffset, bool animated)
    {
        ContentOffset = contentOffset;
        Scrolled?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// This stub always moves the offset to the rectangle's origin. UIKit scrolls only as far as
    /// needed to show the rectangle, and not at all when it is already visible.
    /// </summary>
    public virtual void ScrollRectToVisible(CGRect rect, bool animated) => SetContentOffset(rect.Location, animated);

    /// <summary>The end of a drag: the handlers may change where the scrolling stops.</summary>
    public CGPoint EndDragging(CGPoint velocity, CGPoint targetContentOffset)
    {
        var args = new WillEndDraggingEventArgs(velocity, targetContentOffset);
        WillEndDragging?.Invoke(this, args);
        SetContentOffset(args.TargetContentOffset, true);
        return args.TargetContentOffset;
    }
}

public partial class UIBarItem : NSObject
{
    readonly Dictionary<UIControlState, UITextAttributes> _titleAttributes = new();
    public string Title { get; set; }
    public void SetTitleTextAttributes(UITextAttributes attributes, UIControlState state) => _titleAttributes[state] = attributes;
    public UITextAttributes GetTitleTextAttributes(UIControlState state) => _titleAttributes.GetValueOrDefault(state);
}

public partial class UIBarButtonItem : UIBarItem
{
    public UIBarButtonItem() { }
    public UIBarButtonItem(UIBarButtonSystemItem systemItem, EventHandler handler) { SystemItem = systemItem; Clicked += handler; }
    public UIBarButtonItem(string title, UIBarButtonItemStyle style, EventHandler handler) { Title = title; Style = style; Clicked += handler; }
    public UIBarButtonSystemItem? SystemItem { get; }
    public UIBarButtonItemStyle Style { get; set; }
    public UIColor TintColor { get; set; }
    public event EventHandler Clicked;
    /// <summary>A tap on the item.</summary>
    public void Click() => Clicked?.Invoke(this, EventArgs.Empty);
}

public partial class UIToolbar : UIView
{
    public UIBarButtonItem[] Items { get; set; } = [];
    public void SetItems(UIBarButtonItem[] items, bool animated) => Items = items;
}

public partial class UINavigationItem : NSObject
{
    public string Title { get; set; }
    public string AccessibilityIdentifier { get; set; }
}

public partial class UINavigationBar
{
    readonly Dictionary<UIBarMetrics, UIImage> _backgroundImages = new();
    public void SetBackgroundImage(UIImage backgroundImage, UIBarMetrics barMetrics) => _backgroundImages[barMetrics] = backgroundImage;
    public UIImage GetBackgroundImage(UIBarMetrics barMetrics) => _backgroundImages.GetValueOrDefault(barMetrics);
}

public partial class UINavigationController : UIViewController
{
    readonly List<UIViewController> _viewControllers = new();
    public UINavigationBar NavigationBar { get; } = new();
    public UIViewController[] ViewControllers => _viewControllers.ToArray();
    public UIViewController TopViewController => _viewControllers.LastOrDefault();
    /// <summary>
    /// This stub lets the same controller be pushed twice, while UIKit throws when that happens.
    /// </summary>
    public virtual void PushViewController(UIViewController viewController, bool animated) => _viewControllers.Add(viewController);
    /// <summary>
    /// This stub pops the last controller even when it is the only one, leaving the stack empty.
    /// UIKit never pops the root view controller and returns null instead.
    /// </summary>
    public virtual UIViewController PopViewController(bool animated)
    {
        var top = TopViewController;
        if (top is not null)
            _viewControllers.Remove(top);
        return top;
    }
}

public partial class UIViewController
{
    public UINavigationItem NavigationItem { get; } = new();
    public UIPopoverPresentationController PopoverPresentationController { get; protected set; }
    /// <summary>
    /// This stub does nothing here, while UIKit rotates the interface to the device's orientation
    /// when the supported orientations now allow it.
    /// </summary>
    public static void AttemptRotationToDeviceOrientation() { }
    public virtual void ViewSafeAreaInsetsDidChange() { }

    public void PresentModalViewController(UIViewController modalViewController, bool animated) =>
        PresentViewController(modalViewController, animated, null);

    public Task PresentViewControllerAsync(UIViewController viewControllerToPresent, bool animated)
    {
        PresentViewController(viewControllerToPresent, animated, null);
        return Task.CompletedTask;
    }

    public Task DismissViewControllerAsync(bool animated)
    {
        DismissViewController(animated, null);
        return Task.CompletedTask;
    }
}
