/*
 * Keeps scroll views of this handler from coming to rest on fractional vertical offsets.
 * Connecting hooks WillEndDragging and disconnecting unhooks it.
 */
using CoreGraphics;
using Microsoft.Maui.Handlers;
using UIKit;

namespace BradeNor.Handlers;

public class ExtendedVirtualizeListViewHandler : ScrollViewHandler
{
    public ExtendedVirtualizeListViewHandler()
    {
    }

    protected override void ConnectHandler(object platformView)
    {
        base.ConnectHandler(platformView);

        ((UIScrollView)platformView).WillEndDragging += Handle_WillEndDragging;
    }

    protected override void DisconnectHandler(object platformView)
    {
        base.DisconnectHandler(platformView);

        ((UIScrollView)platformView).WillEndDragging -= Handle_WillEndDragging;
    }

    private void Handle_WillEndDragging(object sender, WillEndDraggingEventArgs e)
    {
        // Every drag target is floored here, with no property check, so 88.4 becomes 88;
        // differences within 0.01 are left as they are.
        var flooredY = (nfloat)Math.Floor(e.TargetContentOffset.Y);
        if (Math.Abs(e.TargetContentOffset.Y - flooredY) > 0.01f)
            e.TargetContentOffset = new CGPoint(e.TargetContentOffset.X, flooredY);
    }
}
