namespace BradeNor.CustomControls.Popup;

/// <summary>
/// A popup page wrapped to be shown over a window.
/// </summary>
public class PopupWindow(Page page)
{
    public Page Page { get; } = page;
}

/// <summary>
/// The app's main window.
/// </summary>
public static class MainWindow
{
    public static Window Current => Application.Current?.Windows.FirstOrDefault();
}
