using CommunityToolkit.Maui.Views;

namespace LORVINOR.Forms.DX.CustomControls;

/// <summary>
/// A popup that rises from the bottom of the screen over the page that shows it.
/// </summary>
public class BottomPopupBase : Popup
{
    readonly Func<CancellationToken, Task> _onClosed;

    public BottomPopupBase()
    {
    }

    /// <summary>
    /// onClosed runs once the popup has closed itself (SendCloseAsync); pushPage is how it would open a page over the app.
    /// </summary>
    public BottomPopupBase(Func<CancellationToken, Task> onClosed, Func<Page, bool, Task> pushPage) => _onClosed = onClosed;

    /// <summary>
    /// Closes the popup, then runs what its opener asked to run on closing.
    /// </summary>
    protected async Task SendCloseAsync(CancellationToken token = default)
    {
        await CloseAsync(null, token);
        if (_onClosed != null)
            await _onClosed(token);
    }

    public void Close(object result = null) => _ = CloseAsync(result);

    public System.Windows.Input.ICommand OnCloseCommand => new Command(() => Close());
}
