using LORVINOR.Forms.CustomControls.AttachedProperties;

namespace LORVINOR.Forms;

public partial class ExtendedScrollView
{
    /// <summary>
    /// Scrolls with the fast deceleration, animated by the view itself.
    /// </summary>
    public bool DecelerationRateFast { get; set; }

    /// <summary>
    /// A scroll view that scrolls up and down only stops on a whole vertical offset.
    /// </summary>
    public bool DisableHorizontalScroll { get; set; }

    /// <summary>
    /// How iOS adjusts the content for the safe area: the scroll view's IosScrollView attached property.
    /// </summary>
    public ContentInsetAdjustmentBehavior ContentInsetAdjustmentBehavior =>
        (ContentInsetAdjustmentBehavior)GetValue(IosScrollView.ContentInsetAdjustmentBehaviorProperty);
}

public partial class ScrollFastEventArgs
{
    /// <summary>
    /// Whether the scroll slows down with the fast deceleration.
    /// </summary>
    public bool Decelerated { get; init; }
}
