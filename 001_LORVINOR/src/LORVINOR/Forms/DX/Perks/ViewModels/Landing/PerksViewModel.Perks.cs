/*
 * Runs the perks landing page. Initialize loads the categories and then all perks from the perks
 * service, derives the featured list, and fills the carousel and the category tabs with an
 * explore-all tab last. It then selects the first category and switches the view state from
 * loading to default. The commands open a perk, the search page, the filter page and the full
 * filter-and-sort list, each given the loaded perks and categories. The filter page reports back
 * through ShowFilteredPerksAsync, which replaces the category's perks with the filtered ones.
 */
using LORVINOR.Client.Common.Analytics.Events.Perks;
using LORVINOR.Client.Common.Analytics.Core;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.Views;
using LORVINOR.Forms.DX.Perks.Views.FilterAndSort;
using LORVINOR.Forms.DX.Perks.Views.Search;
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Perks;
using BradeNor;

namespace LORVINOR.Forms.DX.Perks.ViewModels.Landing;

public abstract partial class CategoryViewModelBase
{
    /// <summary>
    /// The category is reported as Name:Id, for example Food:12 for a category named Food with id
    /// 12.
    /// </summary>
    public AnalyticsProperties GetAnalyticsPropertiesForCommand(ExtendedCommand command) => new() { ["perk_category"] = $"{Name}:{Id}" };
}

/// <summary>
/// The last of the category tabs: it opens every perk.
/// </summary>
public class ExploreAllCategoryViewModel() : CategoryViewModelBase(PerkCategoryId.ExploreAllPerks, BradeNor.Resources.Strings.Perks_ExploreAllPerks, null);

/// <summary>
/// The perks page: the featured perks, the category tabs and the perks of the chosen category,
/// from the backend; all perks open in a list of their own to filter and sort.
/// </summary>
public partial class PerksViewModel
{
    public PerksViewModel()
    {
        _perksService = DependencyContainer.Resolve<IPerksService>();
        _dialogService = DependencyContainer.Resolve<IDialogService>();
        OpenFeaturedPerkCommand = new AsyncCommand(perk => OpenPerkAsync((BasePerkTileViewModel)perk));
        OpenCategoryPerkCommand = new AsyncCommand(perk => OpenPerkAsync((BasePerkTileViewModel)perk));
        SelectCategoryCommand = new Command<CategoryViewModelBase>(SelectCategoryHandler);
        // The explore-all tab selected here is a new view model on each tap, not the one kept in
        // Categories.
        SelectExploreAllCategoryCommand = new Command(() => SelectCategoryHandler(new ExploreAllCategoryViewModel()));
        ToSearchCommand = new AsyncCommand(() => PushOnCurrentAsync(PerksSearchPage.Create(_allPerks, _categories)));
        // No prepend callback is given, so the filtered perks replace the category list only after
        // the filter page has been popped.
        OpenFilterCommand = new AsyncCommand(() => PushOnCurrentAsync(new PerksFiltersPage
        {
            BindingContext = new PerksFiltersViewModel(_allPerks, _categories, null, ShowFilteredPerksAsync)
        }));
        // Every perk becomes a tile with 0 as the second argument and its list index as the last.
        OpenAllPerksCommand = new AsyncCommand(() => PushOnCurrentAsync(new PerksFilterAndSortPage
        {
            BindingContext = new PerksFilterAndSortViewModel(FilterAndSortMode.AllPerks,
                _allPerks.Select((x, i) => new PerkTileViewModel(x, 0, i)).ToList(), _categories)
        }));
    }

    protected AnalyticsEventService EventService { get; } = new();

    protected object UserContext => _userManager?.CurrentUserInfo;

    protected object UserProperty => null;

    readonly IUserManager _userManager = DependencyContainer.Resolve<IUserManager>();

    /// <summary>
    /// True only after the perks have loaded and the list is empty; before loading, _allPerks is
    /// null and the pattern does not match.
    /// </summary>
    public bool IsEmpty => _allPerks is { Count: 0 };

    protected override async Task Initialize()
    {
        ViewState = ContentViewState.Loading;
        // Categories are awaited before perks, and the search, filter and all-perks commands read
        // both fields, which stay null until these calls return.
        _categories = await _perksService.GetCategories();
        _allPerks = await _perksService.GetPerks();
        // Featured perks keep the order of the full list and are numbered by their position in the
        // featured list.
        _featuredPerks = _allPerks.Where(x => x.Perk.Item.IsFeatured).ToList();
        FeaturedPerks.AddRange(_featuredPerks.Select((x, i) => new FeaturedPerkViewModel(x, i)));
        Categories.AddRange(_categories.Select(c => new CategoryViewModel(c.Id, c.Name, c.Icon)));
        Categories.Add(new ExploreAllCategoryViewModel());
        // Selection happens only when the first tab is a CategoryViewModel.
        if (Categories.FirstOrDefault() is CategoryViewModel first)
            SelectCategory(first);
        // IsEmpty is computed, so its change has to be announced by hand once the perks are in.
        OnPropertyChanged(nameof(IsEmpty));
        ViewState = ContentViewState.Default;
        _perksService.RaiseLandingPerksPageOpened();
    }

    /// <summary>
    /// A perk opens its details, which the backend gives with the promo code where the member may
    /// redeem it.
    /// </summary>
    async Task OpenPerkAsync(BasePerkTileViewModel perk)
    {
        // A perk tile and a featured carousel tile log different analytics events; either way, the
        // perk is then opened by id through the service.
        if (perk is PerkTileViewModel tile)
            TrackGAPerkPromoTileCta(tile);
        if (perk is FeaturedPerkViewModel featured)
            TrackPerksCarouselTileCta(featured);
        await _perksService.OpenPerkAsync(perk.Id);
    }

    /// <summary>
    /// The perks the filter page chose take the place of the category's perks.
    /// </summary>
    Task ShowFilteredPerksAsync(PerksFilterResult result)
    {
        // Clears the current category and every tab's selection so that no tab looks active while
        // filter results are shown.
        SelectedCategory = null;
        foreach (var category in Categories.OfType<CategoryViewModel>())
            category.IsSelected = false;
        // Tiles are rebuilt from the filter result, with each perk's index passed in both position
        // arguments.
        SelectedCategoryPerks = result.Perks.Select((x, i) => new PerkTileViewModel(x, i, i)).ToList();
        return Task.CompletedTask;
    }

    Task PushPageAsync<TPage>() where TPage : Page, new() => PushOnCurrentAsync(new TPage());

    /// <summary>
    /// Pushes onto the navigation of the current Shell, so a Shell must be active.
    /// </summary>
    static Task PushOnCurrentAsync(Page page) => Shell.Current.Navigation.PushAsync(page);
}

public partial class FeaturedPerkViewModel
{
    public FeaturedPerkViewModel(OrderedPerk perk, int perkPosition) : base(perk, perkPosition)
    {
    }

    /// <summary>
    /// Exposes the base Id under another name.
    /// </summary>
    public string PerkId => Id;
}
