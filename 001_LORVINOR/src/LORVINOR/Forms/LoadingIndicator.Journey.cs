namespace LORVINOR.Forms;

public partial class LoadingIndicator
{
    /// <summary>
    /// Plays the animation of that type in the indicator, in place of its spinner.
    /// </summary>
    protected void PlayAnimation<TAnimation>() where TAnimation : View, new()
    {
        loadingStackLayout.Children.Clear();
        loadingStackLayout.Children.Add(new TAnimation());
    }
}
