namespace LORVINOR.Forms.DX.ExplorePF.Views;

public partial class DXExplorePfPage
{
    public DXExplorePfPage()
    {
        InitializeComponent();
    }

    private record struct SafeArea(double TopInset);

    /// <summary>
    /// The window's safe area as last known.
    /// </summary>
    private static SafeArea Insets => new(BradeNor.Global.LastKnownWindowInsets.Top);
}
