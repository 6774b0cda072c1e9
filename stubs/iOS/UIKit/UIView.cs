// Stand-in for UIKit's views, windows, screen, device, colors and gesture recognizers: a view keeps its
// frame, colors and place in the view tree; nothing is drawn.
using CoreGraphics;
using Foundation;

namespace UIKit;

public partial class UIResponder
{
    public UIResponder() { }
    protected internal UIResponder(ObjCRuntime.NativeHandle handle) : base(handle) { }
    public bool IsFirstResponder { get; private set; }
    public virtual bool BecomeFirstResponder() => IsFirstResponder = true;
    public virtual bool ResignFirstResponder() { IsFirstResponder = false; return true; }
    public virtual void TouchesEnded(NSSet touches, UIEvent evt) { }
}

public partial class UIEvent : NSObject { }

public partial class UIView
{
    readonly List<UIView> _subviews = new();
    readonly List<UIGestureRecognizer> _gestureRecognizers = new();

    public UIView() { }
    public UIView(CGRect frame) => Frame = frame;
    protected internal UIView(ObjCRuntime.NativeHandle handle) : base(handle) { }

    public virtual CGRect Frame { get; set; }
    public CGRect Bounds => new(0, 0, Frame.Width, Frame.Height);
    public UIView Superview { get; private set; }
    public UIView[] Subviews => _subviews.ToArray();
    public virtual UIWindow Window => this as UIWindow ?? Superview?.Window;
    public UIColor BackgroundColor { get; set; }
    public UIColor TintColor { get; set; }
    public bool Opaque { get; set; } = true;
    public bool Hidden { get; set; }
    public nfloat Alpha { get; set; } = 1;
    public bool UserInteractionEnabled { get; set; } = true;
    public string AccessibilityIdentifier { get; set; }
    public UIEdgeInsets SafeAreaInsets { get; set; }
    public CoreAnimation.CALayer Layer { get; } = new();
    public UIGestureRecognizer[] GestureRecognizers => _gestureRecognizers.ToArray();

    public virtual void AddSubview(UIView view)
    {
        view.RemoveFromSuperview();
        _subviews.Add(view);
        view.Superview = this;
    }

    public virtual void RemoveFromSuperview()
    {
        Superview?._subviews.Remove(this);
        Superview = null;
    }

    public void AddGestureRecognizer(UIGestureRecognizer gestureRecognizer)
    {
        _gestureRecognizers.Add(gestureRecognizer);
        gestureRecognizer.View = this;
    }

    public void RemoveGestureRecognizer(UIGestureRecognizer gestureRecognizer)
    {
        _gestureRecognizers.Remove(gestureRecognizer);
        gestureRecognizer.View = null;
    }

    public CGRect FrameForAlignmentRect(CGRect alignmentRect) => alignmentRect;
    public CGRect AlignmentRectForFrame(CGRect frame) => frame;
    public virtual void LayoutSubviews() { }
    /// <summary>
    /// This does nothing in this stub, so an overridden LayoutSubviews never runs from it; in UIKit
    /// it schedules a layout pass that calls LayoutSubviews.
    /// </summary>
    public void SetNeedsLayout() { }
}

public partial class UIWindow : UIView
{
    public UIViewController RootViewController { get; set; }
    public bool IsKeyWindow { get; private set; }
    public void MakeKeyAndVisible() { IsKeyWindow = true; Hidden = false; UIApplication.SharedApplication.KeyWindow = this; }
}

public partial class UIScene : UIResponder { }

public partial class UIWindowScene : UIScene
{
    public List<UIWindow> WindowList { get; } = new();
    public UIWindow[] Windows => WindowList.ToArray();
}

public partial class UIApplication
{
    public static readonly NSString UserDidTakeScreenshotNotification = new("UIApplicationUserDidTakeScreenshotNotification");
    public UIWindow KeyWindow { get; internal set; }
    public UIWindowScene MainScene { get; } = new();
    public ISet<UIScene> ConnectedScenes => new HashSet<UIScene> { MainScene };
    public bool IdleTimerDisabled { get; set; }
}

public partial class UIScreen : NSObject
{
    public static UIScreen MainScreen { get; } = new();
    /// <summary>The display's brightness, 0 to 1.</summary>
    public nfloat Brightness { get; set; } = 0.5f;
    /// <summary>
    /// The size and scale are fixed here, whereas UIKit reports the actual screen's.
    /// </summary>
    public CGRect Bounds { get; } = new(0, 0, 390, 844);
    public nfloat Scale => 3;
}

public partial class UIDevice : NSObject
{
    /// <summary>
    /// The values are fixed here, whereas UIKit reports the running device's.
    /// </summary>
    public static UIDevice CurrentDevice { get; } = new();
    public string SystemName => "iOS";
    public string SystemVersion => "17.0";
    public string Model => "iPhone";
    public string Name => "iPhone";
}

public partial class UIColor : NSObject
{
    UIColor(nfloat red, nfloat green, nfloat blue, nfloat alpha) { Red = red; Green = green; Blue = blue; AlphaValue = alpha; }
    public nfloat Red { get; }
    public nfloat Green { get; }
    public nfloat Blue { get; }
    public nfloat AlphaValue { get; }
    public static UIColor FromRGBA(nfloat red, nfloat green, nfloat blue, nfloat alpha) => new(red, green, blue, alpha);
    public static UIColor FromRGB(int red, int green, int blue) => new(red / 255f, green / 255f, blue / 255f, 1);
    public static UIColor Clear { get; } = new(0, 0, 0, 0);
    public static UIColor White { get; } = new(1, 1, 1, 1);
    public static UIColor Black { get; } = new(0, 0, 0, 1);
    public CGColor CGColor => new(Red, Green, Blue, AlphaValue);
}

public partial class UIGestureRecognizer : NSObject
{
    public UIView View { get; internal set; }
    public bool CancelsTouchesInView { get; set; } = true;
    public bool Enabled { get; set; } = true;
    /// <summary>
    /// This is always the zero point here; UIKit gives the gesture's location in the view's
    /// coordinates.
    /// </summary>
    public CGPoint LocationInView(UIView view) => CGPoint.Empty;
    public virtual void TouchesEnded(NSSet touches, UIEvent evt) { }
}

public partial class UITapGestureRecognizer : UIGestureRecognizer
{
    public UITapGestureRecognizer() { }
    public UITapGestureRecognizer(Action action) => Action = action;
    internal Action Action { get; }
}

public partial class UIPanGestureRecognizer : UIGestureRecognizer
{
    public UIPanGestureRecognizer() { }
    /// <summary>
    /// The action is dropped, so it never runs, unlike UIKit, which calls it when the gesture is
    /// recognized.
    /// </summary>
    public UIPanGestureRecognizer(Action<UIPanGestureRecognizer> action) { }
}

public partial class UIPinchGestureRecognizer : UIGestureRecognizer
{
    public UIPinchGestureRecognizer() { }
    /// <summary>
    /// The action is dropped here as well.
    /// </summary>
    public UIPinchGestureRecognizer(Action<UIPinchGestureRecognizer> action) { }
    public nfloat Scale { get; set; } = 1;
}
