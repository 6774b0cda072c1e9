using MPowerKit.Lottie;

namespace LORVINOR.Forms;

public partial class DXLoadingPage
{
    public DXLoadingPage()
    {
        InitializeComponent();
    }
}

/// <summary>
/// The app's loading animation: a Lottie animation played in a loop.
/// </summary>
public class DXLoaderView : LottieView
{
    /// <summary>
    /// The animation file to play; an empty name keeps the one set.
    /// </summary>
    public void SetInfoAnimation(string animation)
    {
        if (!string.IsNullOrEmpty(animation))
            Source = animation;
    }

    public void PlayAnimationLoop()
    {
        RepeatCount = -1;
        IsAnimationEnabled = true;
    }

    public void StopAnimation() => IsAnimationEnabled = false;
}
