using CommunityToolkit.Maui.Views;

namespace LORVINOR.Forms;

public partial class NavigationService
{
    /// <summary>
    /// Closes what is shown over the app: the popup on top, or else the page over the app.
    /// </summary>
    public static Task CloseCurrent() =>
        MainThread.InvokeOnMainThreadAsync(() => Shell.Current.Navigation.ModalStack.LastOrDefault() is ContentPage { Content: Popup popup }
            ? popup.CloseAsync()
            : Shell.Current.Navigation.PopModalAsync());
}
