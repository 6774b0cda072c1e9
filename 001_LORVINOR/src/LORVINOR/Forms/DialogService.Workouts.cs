using CommunityToolkit.Maui.Views;

namespace LORVINOR.Forms;

public partial class DialogService
{
    public async Task PopModalAsync()
    {
        var navigation = Shell.Current.Navigation;
        if (navigation.ModalStack.LastOrDefault() is ContentPage { Content: Popup popup })
            await popup.CloseAsync();
        else if (navigation.ModalStack.Count > 0)
            await navigation.PopModalAsync();
    }

    /// <summary>
    /// The shell hands the parameters to the route's last page; each page before it gets them named
    /// after its route ("page.parameter"), as the shell reads them.
    /// </summary>
    public Task NavigateAsync(string route, Dictionary<string, object> parameters)
    {
        var query = new Dictionary<string, object>(parameters ?? new());
        foreach (var page in route.Split('/').SkipLast(1))
            foreach (var (key, value) in parameters ?? new())
                query[$"{page}.{key}"] = value;
        return MainThread.InvokeOnMainThreadAsync(() => Shell.Current.GoToAsync(route, query));
    }
}
