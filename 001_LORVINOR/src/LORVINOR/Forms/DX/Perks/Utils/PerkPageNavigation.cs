using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.Popups;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;
using LORVINOR.Forms.DX.Perks.Views.FilterAndSort;
using LORVINOR.Forms.DX.Perks.Views.Search;
using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms.DX.Perks.Utils;

/// <summary>
/// The perks pages' navigation, by the view model of the page or popup to show.
/// </summary>
public class PerkPageNavigation
{
    public async Task ShowPopupAsync<TViewModel>(IDictionary<string, object> parameters = null,
        Dictionary<string, string> openPopupAnalyticsProperties = null)
    {
        BradeNor.Analytics.TrackEvent($"{typeof(TViewModel).Name}_Open", openPopupAnalyticsProperties?.ToDictionary(p => p.Key, p => (object)p.Value));
        if (typeof(TViewModel) == typeof(PerkCodeCopiedPopupPageViewModel))
            await DependencyContainer.Resolve<IDialogService>().ShowAlertAsync(null, new PerkCodeCopiedPopupPageViewModel().Message,
                Strings.General_OkText, false, this);
        if (typeof(TViewModel) == typeof(PerksFiltersViewModel))
            await ShowFiltersAsync((PerksFiltersOptions)parameters[nameof(PerksFiltersViewModel.FiltersOptions)]);
    }

    /// <summary>
    /// The filters page over the options' perks; once it closes, the filters chosen there (none if it
    /// was left with back) answer the filter and sort page's request for them.
    /// </summary>
    async Task ShowFiltersAsync(PerksFiltersOptions options)
    {
        var closed = new TaskCompletionSource<PerksFilterResult>();
        var page = new PerksFiltersPage
        {
            BindingContext = new PerksFiltersViewModel(options.Source, options.Categories, result =>
            {
                closed.TrySetResult(result);
                return Task.CompletedTask;
            }, null) { FiltersOptions = options }
        };
        page.Disappearing += (_, _) => closed.TrySetResult(new PerksFilterResult());
        await Shell.Current.Navigation.PushAsync(page);
        var filters = await closed.Task;
        options.SelectedCategoriesIds = filters.SelectedCategoriesIds;
        options.SelectedTypes = filters.SelectedTypes;
        WeakReferenceMessenger.Default.UnregisterAll(this);
        WeakReferenceMessenger.Default.Register<PerkPageNavigation, PerksFilterAndSortViewModelMessages.PerksGetFiltersMessage>(this,
            (_, request) => request.Reply(filters));
    }

    /// <summary>
    /// The sort popup, handing back the sort chosen in it; a search's results count shows on its
    /// results already.
    /// </summary>
    public async Task<TResult> ShowDynamicPopupAsync<TViewModel, TResult>(double width = 0, double height = 0,
        AbsoluteEdgePosition edgePosition = default, double contentWidth = 0, DynamicPopupOptions dialogOptions = null)
    {
        if (typeof(TViewModel) != typeof(SortOptionsPopupViewModel))
            return default;
        var sort = (PerksSortOptions)dialogOptions.Value;
        var result = new TaskCompletionSource<PerksSortOptions>();
        var popup = new PerksSortOptionsPopup(sort);
        popup.BindingContext = new SortOptionsPopupViewModel(sort, result, () => popup.CloseAsync());
        _ = Shell.Current.CurrentPage.ShowPopupAsync(popup);
        return (TResult)(object)await result.Task;
    }

    /// <summary>
    /// Opens the page of the view model with the parameters: a perk's details by its id.
    /// </summary>
    public async Task GoToAsync<TViewModel>(IDictionary<string, object> parameters)
    {
        if (typeof(TViewModel) == typeof(ViewModels.PerkDetailsViewModel) && parameters.TryGetValue("PerkId", out var perkId))
            await DependencyContainer.Resolve<IPerksService>().OpenPerkAsync((string)perkId);
        if (typeof(TViewModel) == typeof(PerksSearchViewModel))
            await Shell.Current.Navigation.PushAsync(PerksSearchPage.Create(
                ((List<PerkTileViewModel>)parameters[PerksSearchViewModel.SourceQuery]).Select(x => x.Perk).ToList(), PerksService.Categories));
    }

    /// <summary>
    /// Opens the page of the view model (a perk's details, by its perk) and takes the current page
    /// off the stack when it is to be replaced.
    /// </summary>
    public async Task ClearPageNavigationStackAndNavigateAsync<TViewModel>(IDictionary<string, object> parameters, NavigationOptions options)
    {
        var navigation = Shell.Current.Navigation;
        var current = navigation.NavigationStack.LastOrDefault();
        if (typeof(TViewModel) == typeof(ViewModels.PerkDetailsViewModel) && parameters.TryGetValue("Perk", out var perk)
            && await DependencyContainer.Resolve<IPerksService>().OpenPerkAsync(((LORVINOR.Models.Perks.Perk)perk).Id)
            && options.ReplaceCurrentPage && current is not null)
            navigation.RemovePage(current);
    }
}
