using MPowerKit.VirtualizeListView;

namespace BradeNor.CustomControls;

public class ExtendedVirtualizeListView : VirtualizeListView
{
    private bool? _ignoreSafeArea;
    private bool? _bounces;

    public bool IgnoreSafeArea
    {
        set
        {
            _ignoreSafeArea = value;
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
            _bounces = value;
#if IOS
            if (Handler?.PlatformView is not GenericUITableView listView)
                return;

            listView.Bounces = value;
#endif
        }
    }

    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();
        if (_ignoreSafeArea.HasValue)
            IgnoreSafeArea = _ignoreSafeArea.Value;
        if (_bounces.HasValue)
            Bounces = _bounces.Value;
    }
}
