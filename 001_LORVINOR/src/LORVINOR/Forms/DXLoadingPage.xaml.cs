/*
 * Loops the loader animation while the page is shown, then hides the loader and stops it when the
 * page goes away.
 */
namespace LORVINOR.Forms;

public partial class DXLoadingPage : ContentPageBase
{
    void SplashImageOnSizeChanged(object sender, EventArgs e)
    {
        if (SplashImage.Width <= 0 || SplashImage.Height <= 0) return;
    }
    protected override void OnAppearing()
    {
        // Clears the info text before the loop starts.
        Loader.SetInfoAnimation("");
        Loader.PlayAnimationLoop();
        Loader.IsVisible = true;
    }

    protected override void OnDisappearing()
    {
        Loader.IsVisible = false;
        Loader.StopAnimation();
    }
}
