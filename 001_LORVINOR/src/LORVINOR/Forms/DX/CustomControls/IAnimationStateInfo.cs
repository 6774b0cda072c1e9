namespace LORVINOR.Forms.DX.CustomControls;

/// <summary>
/// A page or view whose header animates with the scrolling below it: it reports the scroll's
/// progress and takes the colors of its top bar.
/// </summary>
public interface IAnimationStateInfo
{
    event EventHandler<double> AnimationSync;

    Color TopBarBackgroundContentColor { set; }

    Color TopBarBackgroundColor { set; }

    Rect AnimationFrame { get; }

    double AnimationHeaderHeight { get; }
}
