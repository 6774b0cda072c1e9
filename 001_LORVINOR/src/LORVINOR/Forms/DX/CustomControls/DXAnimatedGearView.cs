using MPowerKit.Lottie;

namespace LORVINOR.Forms.DX.CustomControls;

/// <summary>
/// A header animation that follows the scrolling below it: its progress goes from the start value to
/// the end value, scaling the animation as it goes; reaching the end completes it.
/// </summary>
public class DXAnimatedGearView : ContentView
{
    readonly LottieView _animation = new() { IsAnimationEnabled = false };

    public DXAnimatedGearView()
    {
        Content = _animation;
    }

    public double StartValue { get; set; } = 1;

    public double EndValue { get; set; }

    /// <summary>
    /// The color of the header behind the animation.
    /// </summary>
    public Color Color { get; set; } = Colors.White;

    /// <summary>
    /// The color the header's content takes over the animation.
    /// </summary>
    public Paint FirstColor { get; set; } = new SolidPaint(Colors.Black);

    /// <summary>
    /// Where the animation is laid out on the page.
    /// </summary>
    public Rect Frame { get; set; }

    /// <summary>
    /// The height of the header above the animation.
    /// </summary>
    public double UpperModHeight { get; set; }

    public string AnimationXamlPath
    {
        get => (_animation.Source as DynamicFileAnimationSource)?.FilePath;
        set => _animation.Source = value;
    }

    public event Action AnimationCompleted;

    /// <summary>
    /// Scales the animation to the progress, a value between the start and the end value; at the
    /// end value the animation is complete.
    /// </summary>
    public void ScaleProgres(double value)
    {
        var progress = Math.Clamp((StartValue - value) / (StartValue - EndValue), 0, 1);
        _animation.Scale = 1 - progress;
        if (progress >= 1)
            AnimationCompleted?.Invoke();
    }

    /// <summary>
    /// Lays the animation out in its frame, under the header.
    /// </summary>
    public Task RefreshViewAsync() => Dispatcher.DispatchAsync(() =>
    {
        Margin = new Thickness(Frame.X, Frame.Y + UpperModHeight, 0, 0);
        WidthRequest = Frame.Width;
        HeightRequest = Frame.Height;
    });
}
