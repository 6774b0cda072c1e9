/*
 * Shows the loading overlay and hands out a fresh token for each start. Ending hides the overlay
 * only for the latest token, so an older caller cannot hide a newer load.
 */
namespace LORVINOR.Forms;

public partial class DialogService
{
    object _loading;

    public Task<object> StartLoadingAsync()
    {
        var loading = _loading = new object();
        ShowLoading(_ => Task.CompletedTask);
        return Task.FromResult(loading);
    }

    public Task EndSpecificLoadingAsync(object loading)
    {
        if (loading == _loading)
            HideLoading();
        return Task.CompletedTask;
    }
}
