// Stand-in for UIKit's view controllers: a controller owns a view and presents others; presenting is
// recorded, nothing is drawn.
using Foundation;

namespace UIKit;

public partial class UIViewController : UIResponder
{
    public UIViewController() { }
    public UIView View { get; set; } = new();
    public string Title { get; set; }
    public UIViewController PresentedViewController { get; private set; }
    public UIViewController PresentingViewController { get; private set; }

    /// <summary>
    /// Presenting records the link and runs the completion at once; unlike UIKit, appearance
    /// methods such as ViewWillAppear are never called.
    /// </summary>
    public virtual void PresentViewController(UIViewController viewControllerToPresent, bool animated, Action completionHandler)
    {
        PresentedViewController = viewControllerToPresent;
        viewControllerToPresent.PresentingViewController = this;
        completionHandler?.Invoke();
    }

    public virtual void DismissViewController(bool animated, Action completionHandler)
    {
        var presenter = PresentingViewController ?? this;
        if (presenter.PresentedViewController is { } presented)
            presented.PresentingViewController = null;
        presenter.PresentedViewController = null;
        completionHandler?.Invoke();
    }

    public virtual void ViewDidLoad() { }
    public virtual void ViewWillAppear(bool animated) { }
    public virtual void ViewDidAppear(bool animated) { }
    public virtual void ViewWillDisappear(bool animated) { }
    public virtual void ViewDidDisappear(bool animated) { }
}
