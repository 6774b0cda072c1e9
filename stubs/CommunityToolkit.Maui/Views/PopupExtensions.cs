// Stand-in for CommunityToolkit.Maui's popup extensions: showing a popup pushes a modal page holding
// it onto the page's navigation; closing it pops that page and completes the awaited result.
namespace CommunityToolkit.Maui.Views;

public static class PopupExtensions
{
    public static void ShowPopup(this Page page, View view) => _ = page.ShowPopupAsync(view);

    public static async Task<object> ShowPopupAsync(this Page page, View view)
    {
        var host = new PopupPage(view);
        await page.Navigation.PushModalAsync(host, false);
        return await host.Result;
    }
}

/// <summary>The modal page that holds a shown popup.</summary>
sealed class PopupPage : ContentPage
{
    readonly TaskCompletionSource<object> _result = new();

    public PopupPage(View view)
    {
        Title = view.GetType().Name;
        Content = view;
    }

    public Task<object> Result => _result.Task;

    public static PopupPage Of(Element element)
    {
        while (element is not null and not PopupPage)
            element = element.Parent;
        return element as PopupPage;
    }

    public async Task CloseAsync(object result)
    {
        if (_result.Task.IsCompleted)
            return;
        if (Navigation.ModalStack.Contains(this))
            await Navigation.PopModalAsync(false);
        (Content as Popup)?.OnClosed(result);
        _result.TrySetResult(result);
    }

    /// <summary>`back` on the stand-in screen is a tap outside the popup.</summary>
    protected override bool OnBackButtonPressed()
    {
        if (Content is not Popup { CanBeDismissedByTappingOutsideOfPopup: false })
            _ = CloseAsync(null);
        return true;
    }
}
