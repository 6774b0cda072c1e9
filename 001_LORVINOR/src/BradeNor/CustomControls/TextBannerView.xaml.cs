/*
 * Banner view that shows one message and sizes its root to the banner's allocated width.
 */
namespace BradeNor.CustomControls;

public partial class TextBannerView : ContentView
{
    public string Text
    {
        set => Message.Text = value;
    }

    public TextBannerView()
    {
        InitializeComponent();
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        // The width is set before the base call, so the root already matches the new allocation.
        Root.WidthRequest = width;

        base.OnSizeAllocated(width, height);
    }
}
