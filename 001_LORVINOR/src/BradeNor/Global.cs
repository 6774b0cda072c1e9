namespace BradeNor;

/// <summary>
/// App-wide page state: the flow that opened the current page, the window insets last seen, the
/// keyboard adjust mode the page asked for, and the manager that shows pages over the app.
/// </summary>
public static class Global
{
    static string currentControllerFlow;
    static readonly ModalPageManager modalPageManager = new();

    public static Thickness LastKnownWindowInsets { get; set; }

    /// <summary>
    /// How many minutes after its start a class still shows for booking.
    /// </summary>
    public static int SelfBookingMinTime => 15;

    public static Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.WindowSoftInputModeAdjust? SoftInputMode { get; set; }

    public static void SetCurrentControllerFlow(string entryPoint) => currentControllerFlow = entryPoint;

    public static string GetCurrentControlerFlow() => currentControllerFlow;

    public static ModalPageManager GetModalPageManager() => modalPageManager;

    /// <summary>
    /// Where a downloaded image is cached.
    /// </summary>
    public enum DownloadCacheType
    {
        Default,
        Memory,
        None
    }
}

/// <summary>
/// Shows a page over the app's window: setting Content pushes it as a modal page.
/// </summary>
public class ModalPageManager
{
    Page content;

    public Page Content
    {
        get => content;
        set
        {
            content = value;
            var navigation = Application.Current?.Windows.FirstOrDefault()?.Page?.Navigation;
            if (value != null && navigation != null)
                _ = navigation.PushModalAsync(value);
        }
    }
}
