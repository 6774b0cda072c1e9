// Stand-in for CommunityToolkit.Maui's Popup: a view shown over the current page. On the stand-in
// screen it shows like a page: a modal page holding the popup (see PopupExtensions).
namespace CommunityToolkit.Maui.Views;

public class Popup : ContentView
{
    /// <summary>Whether a tap outside (on the stand-in screen: `back`) closes the popup with no result.</summary>
    public bool CanBeDismissedByTappingOutsideOfPopup { get; set; } = true;

    /// <summary>Raised once the popup is closed, with the result it was closed with.</summary>
    public event EventHandler<PopupClosedEventArgs> Closed;

    /// <summary>Closes the popup: its page leaves the screen and the awaited ShowPopupAsync returns the result.</summary>
    public Task CloseAsync(object result = null, CancellationToken token = default) =>
        PopupPage.Of(this)?.CloseAsync(result) ?? Task.CompletedTask;

    internal void OnClosed(object result) => Closed?.Invoke(this, new PopupClosedEventArgs(result));
}

public class PopupClosedEventArgs(object result) : EventArgs
{
    public object Result { get; } = result;
}
