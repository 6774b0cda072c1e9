using CoreAnimation;
using CoreGraphics;
using Foundation;
using LORVINOR.Forms;
using LORVINOR.Forms.CustomControls.AttachedProperties;
using UIKit;

namespace BradeNor.Handlers;

public partial class ExtendedScrollViewHandler
{
    protected override UIScrollView CreatePlatformView() => new ExtendedMauiScrollView(VirtualView as ExtendedScrollView);

    internal sealed partial class ExtendedMauiScrollView
    {
        /// <summary>
        /// Where a scroll animation started and goes, and how long it lasts in milliseconds.
        /// </summary>
        sealed record ScrollStatus(double StartTime, double Duration, CGPoint StartPoint, CGPoint EndPoint);

        /// <summary>
        /// As the app names the safe-area adjustment; iOS's behaviours come in the same order.
        /// </summary>
        public new ContentInsetAdjustmentBehavior ContentInsetAdjustmentBehavior
        {
            set => base.ContentInsetAdjustmentBehavior = (UIScrollViewContentInsetAdjustmentBehavior)value;
        }

        /// <summary>
        /// Scrolls to the offset over the duration (milliseconds), a step each frame; a scroll under way stops first.
        /// </summary>
        public void ScrollToOffsetWithDuration(double x, double y, int duration)
        {
            FinishScrollAnimation();
            var status = _scrollStatus = new ScrollStatus(CAAnimation.CurrentMediaTime(), duration, ContentOffset, new CGPoint(x, y));
            _displayLink = CADisplayLink.Create(() => AnimateScrolling(status.StartTime, status.Duration, status.StartPoint, status.EndPoint, this));
            _displayLink.AddToRunLoop(NSRunLoop.Main, NSRunLoop.NSDefaultRunLoopMode);
        }
    }
}
