using MPowerKit.VirtualizeListView;

namespace BradeNor.CustomControls;

public class ExtendedVirtualizeListView : VirtualizeListView
{
    public bool IgnoreSafeArea
    {
        set
        {
#if IOS
            if (Handler?.PlatformView is not GenericUITableView listView)
                return;

            listView.ContentInsetAdjustmentBehavior = value ? UIKit.UIScrollViewContentInsetAdjustmentBehavior.Never : UIKit.UIScrollViewContentInsetAdjustmentBehavior.Automatic;
#endif
        }
    }

    public bool Bounces
    {
        set
        {
#if IOS
            if (Handler?.PlatformView is not GenericUITableView listView)
                return;

            listView.Bounces = value;
#endif
        }
    }
}
