/*
 * Pushes pages for view models and can hand a typed result back to the caller. When the page
 * resolver gives no page, the call waits on a TaskCompletionSource tied to the view model until
 * SetResult completes it. The application's busy flag is set on entry and cleared in finally once
 * no activity is counted.
 */
using System.Runtime.CompilerServices;
using LORVINOR.Utilities;
using BradeNor;
using MinimVMBase = LORVINOR.Forms.ViewModelBase;

namespace LORVINOR.Forms;

public partial class NavigationService : INavigationService, IPFNavigation, IHomePageNavigation
{
    /// <summary>
    /// A weak table, so an entry does not keep its view model alive and disappears when the view
    /// model is collected.
    /// </summary>
    readonly ConditionalWeakTable<ViewModelBase, TaskCompletionSource<object>> _tcsResults = [];

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemovePage(Page page)
    {
        INavigation navigation = page.Navigation;

        // The page is removed only when the modal stack is not empty.
        if (navigation.ModalStack.Count > 0)
            navigation.RemovePage(page);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetResult<TResult>(ViewModelBase<TResult> viewModel, TResult result)
    {
        // Does nothing for a view model with no pending call. A second SetResult for the same
        // pending source throws, because a TaskCompletionSource can complete only once.
        if (!_tcsResults.TryGetValue(viewModel, out var tcs))
        {
            return;
        }

        tcs.SetResult(result);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<TResult> PushModalAsync<TResult>(MinimVMBase viewModel, bool animated = true)
    {
        try
        {
            AppUtilities.MainThread(() => BootstrapperHelper.CurrentApplication.IsBusy = true);

            var page = DependencyContainer.Resolve<IPageResolver>().ResolvePage(viewModel);

            if (page != null)
            {
                // The new page takes the Visual setting of the main page.
                page.Visual = ((Page)BootstrapperHelper.CurrentApplication.MainPage).Visual;
                var nativeRootPage = BootstrapperHelper.CurrentApplication.MainPage as PFRootPage;
                // After the home page is restored, the root page may switch to an existing page
                // for this view model type instead. In that case nothing is pushed and default is
                // returned.
                if (nativeRootPage != null && DependencyContainer.Resolve<ISessionService>().IsHomePageRestored && await nativeRootPage.TrySetCurrenMetalPageByVMAsync(viewModel.GetType(), true, viewModel))
                {
                    return default(TResult);
                }

                // The push is queued on the main thread and not awaited, so the method returns
                // default right away.
                AppUtilities.MainThread(async () => await page.Navigation.PushModalAsync(page, animated));
            }
            else
            {
                var tcs = new TaskCompletionSource<object>();
                // Add throws if this view model already has a pending entry.
                _tcsResults.Add(viewModel, tcs);

                // Wait until our TCS value get set via SetResult
                var completedTask = await Task.WhenAny(tcs.Task);
                // A result is returned only when the view model is a ViewModelBase<TResult> with
                // MustReturnsValue set. Otherwise the value given to SetResult is dropped.
                if (completedTask == tcs.Task && ((viewModel as ViewModelBase<TResult>)?.MustReturnsValue ?? false))
                {
                    // A result of another type gives default(TResult) rather than an exception.
                    return await tcs.Task is TResult convertedResult ? convertedResult : default;
                }
                return default(TResult);
            }

            return default(TResult);
        }
        finally
        {
            // Runs after every return path. The busy flag is cleared at once when the activity
            // count is zero or less. Otherwise the count is checked once more after 3 seconds, and
            // the flag stays set if activity remains.
            AppUtilities.MainThread(async () =>
            {
                var activityCount = BootstrapperHelper.CurrentApplication.ActivityCount;
                if (activityCount <= 0)
                {
                    BootstrapperHelper.CurrentApplication.IsBusy = false;
                }
                else
                {
                    await Task.Delay(3000);
                    activityCount = BootstrapperHelper.CurrentApplication.ActivityCount;
                    if (activityCount <= 0)
                        BootstrapperHelper.CurrentApplication.IsBusy = false;
                }
            });
        }
    }
}
