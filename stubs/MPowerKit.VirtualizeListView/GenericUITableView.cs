// Stand-in for MPowerKit.VirtualizeListView's iOS list: the scroll view a list shows on iOS.
namespace MPowerKit.VirtualizeListView;

public class GenericUITableView : UIKit.UIScrollView
{
}
