namespace LORVINOR.Forms
{
    /// <summary>
    /// What a page handed back when it closed: null when it closed without an answer.
    /// </summary>
    public record NavigationResult(object Result);

    public abstract partial class ViewModelBase
    {
        TaskCompletionSource<object> _pageResult;

        /// <summary>
        /// Shows a page of that type over the app with the view model, and answers what it hands back
        /// when it closes.
        /// </summary>
        protected Task<NavigationResult> PushAsync<TPage, TViewModel>(TViewModel viewModel) where TPage : Page, new() where TViewModel : ViewModelBase =>
            PushAsync(new TPage { BindingContext = viewModel });

        protected Task<NavigationResult> PushAsync<TPage>(ViewModelBase viewModel) where TPage : Page, new() =>
            PushAsync(new TPage { BindingContext = viewModel });

        protected async Task<NavigationResult> PushAsync(Page page)
        {
            var pageResult = new TaskCompletionSource<object>();
            if (page.BindingContext is ViewModelBase viewModel)
                viewModel._pageResult = pageResult;
            else
                pageResult.SetResult(null);
            await Shell.Current.Navigation.PushModalAsync(page);
            return new NavigationResult(await pageResult.Task);
        }

        /// <summary>
        /// Closes this view model's page over the app, then hands back the result to whoever showed it (so
        /// what they do next happens on the page below).
        /// </summary>
        protected async Task PopModalAsync(object result = null)
        {
            await Shell.Current.Navigation.PopModalAsync();
            _pageResult?.TrySetResult(result);
        }

        protected Task PopAsync() => Shell.Current.Navigation.PopAsync();

        /// <summary>
        /// Logs the event to the analytics.
        /// </summary>
        protected void ShowFirebaseLogEvent(string eventName) => Firebase.Analytics.Analytics.LogEvent(eventName, null);
    }
}
