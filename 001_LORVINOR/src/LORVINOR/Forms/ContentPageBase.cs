namespace LORVINOR.Forms;

public partial class ContentPageBase
{
    public static readonly BindableProperty HasTranslucentNavigationBarProperty =
        BindableProperty.Create(nameof(HasTranslucentNavigationBar), typeof(bool), typeof(ContentPageBase), false,
            propertyChanged: HasTranslucentNavigationBarChanged);

    /// <summary>
    /// Raised when a toolbar button of the page is pressed, the back button included.
    /// </summary>
    public event EventHandler<CustomButtonClickedEventArgs> CustomButtonClicked;

    IMessageBox messageBox;
    bool _cameFromWebView;

    public TransitionType TransitionType { get; set; }

    /// <summary>
    /// Whether the page has been cleaned up.
    /// </summary>
    protected bool IsDisposed { get; private set; }

    public BackButtonBehavior BackButtonBehavior
    {
        get => Shell.GetBackButtonBehavior(this);
        set => Shell.SetBackButtonBehavior(this, value);
    }
}

/// <summary>
/// A message shown over the page; it is dismissed when the page appears again or is cleaned up.
/// </summary>
public interface IMessageBox
{
    void Dismiss(bool animated);
}

public enum ToolbarIconType
{
    Back,
}

public class CustomButtonClickedEventArgs(ToolbarIconType iconType, bool cameFromWebView) : EventArgs
{
    public ToolbarIconType IconType { get; } = iconType;

    public bool CameFromWebView { get; } = cameFromWebView;
}

/// <summary>
/// How a page enters the screen.
/// </summary>
public enum TransitionType
{
    Disabled,
    Fade,
    FromRight,
    Livetiles,
    Slide,
}
