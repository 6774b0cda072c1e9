/*
 * Pops modals and pushes pages on the main thread through the current Shell. Push runs setUp on
 * the view model first, on the caller's thread, before the page is made.
 */
namespace LORVINOR.Forms;

public partial class NavigationService
{
    public Task PopModalAsync() => MainThread.InvokeOnMainThreadAsync(() => Shell.Current.Navigation.PopModalAsync());

    public Task Push<TViewModel, TPage>(TViewModel viewModel, Action<TViewModel> setUp) where TViewModel : ViewModelBase where TPage : Page, new()
    {
        setUp?.Invoke(viewModel);
        return MainThread.InvokeOnMainThreadAsync(() => Shell.Current.Navigation.PushAsync(new TPage { BindingContext = viewModel }));
    }
}
