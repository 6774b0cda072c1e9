// Stand-in for Microsoft.Maui.Controls.Compatibility's iOS renderers that the app derives from: a
// navigation renderer is the navigation controller of the page it is set to, and tells its subclass
// when that page changes; a view cell renderer adds nothing to the cell.
using Microsoft.Maui.Controls.Platform;
using UIKit;

namespace Microsoft.Maui.Controls.Handlers.Compatibility;

public class NavigationRenderer : UINavigationController
{
    public VisualElement Element { get; private set; }

    public void SetElement(VisualElement element)
    {
        var oldElement = Element;
        Element = element;
        OnElementChanged(new VisualElementChangedEventArgs(oldElement, element));
    }

    protected virtual void OnElementChanged(VisualElementChangedEventArgs e)
    {
    }
}

public class ViewCellRenderer
{
}
