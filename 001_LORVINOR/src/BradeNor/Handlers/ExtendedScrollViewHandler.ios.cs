/*
 * Extends the iOS scroll view handler with bounce and content-inset mappings, timed programmatic
 * scrolls and whole-point vertical drag targets. Connecting subscribes to the ExtendedScrollView's
 * fast-scroll request event and to the native WillEndDragging event, and disconnecting removes
 * both. A request sets the deceleration rate and passes the target offset and duration to the
 * nested ExtendedMauiScrollView. That view moves the content offset linearly toward the target
 * over the given duration.
 */
using CoreAnimation;
using CoreGraphics;
using Foundation;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using UIKit;
using LORVINOR.Forms;

namespace BradeNor.Handlers;

public partial class ExtendedScrollViewHandler : BaseScrollViewHandler
{
    public ExtendedScrollViewHandler()
    {
        // Replacing the mappings, rather than appending to them, routes these two properties only
        // through the methods below, which ignore any view that is not an ExtendedScrollView.
        Mapper.ReplaceMapping<IScrollView, IScrollViewHandler>(nameof(ExtendedScrollView.Bounces), MapBounces);
        Mapper.ReplaceMapping<IScrollView, IScrollViewHandler>(nameof(ExtendedScrollView.ContentInsetAdjustmentBehavior),
            MapContentInsetAdjustmentBehavior);
    }
    
    protected override void ConnectHandler(UIScrollView platformView)
    {
        base.ConnectHandler(platformView);
        
        if (VirtualView is ExtendedScrollView extendedScrollView)
        {
            extendedScrollView.OnScrollToFastAnimationRequested += OnScrollWithDurationRequested;
        }

        platformView.WillEndDragging += Handle_WillEndDragging;
    }
    
    protected override void DisconnectHandler(UIScrollView platformView)
    {
        base.DisconnectHandler(platformView);

        if (VirtualView is ExtendedScrollView extendedScrollView)
        {
            extendedScrollView.OnScrollToFastAnimationRequested -= OnScrollWithDurationRequested;
        }
        
        platformView.WillEndDragging -= Handle_WillEndDragging;
    }
    
    private void OnScrollWithDurationRequested (object sender, ScrollFastEventArgs e)
    {
        // If the platform view is not an ExtendedMauiScrollView, only the deceleration rate
        // changes. The duration is truncated to whole milliseconds.
        PlatformView.DecelerationRate = e.Decelerated ? UIScrollView.DecelerationRateFast : UIScrollView.DecelerationRateNormal;
        (PlatformView as ExtendedMauiScrollView)?.ScrollToOffsetWithDuration(e.X, e.Y, (int)e.DurationRequested);
    }
    
    private void Handle_WillEndDragging(object sender, WillEndDraggingEventArgs e)
    {
        if (VirtualView is ExtendedScrollView { DisableHorizontalScroll: true })
        {
            // Snaps a fractional vertical landing point down to a whole point: 120.6 becomes 120,
            // while 120.005 is within 0.01 and is left alone.
            if (Math.Abs(e.TargetContentOffset.Y - (nfloat)Math.Floor(e.TargetContentOffset.Y)) > 0.01f)
                e.TargetContentOffset = new CGPoint(e.TargetContentOffset.X, (nfloat)Math.Floor(e.TargetContentOffset.Y));
        }
    }

    private static void MapBounces(IScrollViewHandler handler, IScrollView view)
    {
        if (handler.PlatformView is UIScrollView sc && view is ExtendedScrollView scrollView)
            sc.Bounces = scrollView.Bounces;
    }
    
    private static void MapContentInsetAdjustmentBehavior(IScrollViewHandler handler, IScrollView view)
    {
        if (handler.PlatformView is UIScrollView sc && view is ExtendedScrollView scrollView)
        {
            // The inset behaviour is applied only to the extended platform view; a plain
            // UIScrollView keeps its own.
            if (sc is ExtendedMauiScrollView extended)
                extended.ContentInsetAdjustmentBehavior = scrollView.ContentInsetAdjustmentBehavior;
        }
    }

    internal sealed partial class ExtendedMauiScrollView(ExtendedScrollView virtualView) : MauiScrollView
    {
        private CADisplayLink _displayLink;
        private ScrollStatus _scrollStatus;

        /// <summary>
        /// With DecelerationRateFast on, the rect and animated flag are not used. The view switches
        /// to fast deceleration and starts a 1500 ms timed scroll to its current ContentOffset.
        /// </summary>
        public override void ScrollRectToVisible(CGRect rect, bool animated)
        {
            if (virtualView is ExtendedScrollView { DecelerationRateFast: true })
            {
                DecelerationRate = UIScrollView.DecelerationRateFast;
                ScrollToOffsetWithDuration(ContentOffset.X, ContentOffset.Y, 1500);
                return;
            }
            
            base.ScrollRectToVisible(rect, animated);
        }

        /// <summary>
        /// Stops the display link and clears the scroll state together, so the next timed scroll
        /// starts with no leftover state.
        /// </summary>
        private void FinishScrollAnimation()
        {
            _displayLink?.Invalidate();
            _displayLink = null;
            _scrollStatus = null;
        }

        private void AnimateScrolling(double startTime, double duration, CGPoint startPoint, CGPoint endPoint,
            UIScrollView scrollView)
        {
            // Elapsed seconds since startTime, multiplied by 1000 and divided by the duration in
            // milliseconds, gives progress from 0 upward; at 1 or more, the view lands exactly on
            // the end point.
            var normalizedTime = (CAAnimation.CurrentMediaTime() - startTime) * 1000 / duration;

            if (normalizedTime >= 1)
            {
                scrollView.SetContentOffset(endPoint, false);
                FinishScrollAnimation();
                return;
            }

            // Linear interpolation: with start 0, end 300 and progress 0.25, x is (0 - 300) * 0.75
            // + 300 = 75.
            var newX = (startPoint.X - endPoint.X) * (1 - normalizedTime) + endPoint.X;
            var newY = (startPoint.Y - endPoint.Y) * (1 - normalizedTime) + endPoint.Y;
            scrollView.SetContentOffset(new CGPoint(newX, newY), false);
        }
    }
}
