/*
 * Filters and sorts a fixed list of perk tiles and copies the outcome into the bound Collection.
 * The filter popup edits a shared options object; once the popup closes, a messenger request
 * returns the chosen filters. The sort popup returns an option that reorders the source. Each
 * rebuild refreshes the header spans and shows Clear All while any filter is counted or the sort
 * differs from the default. In search mode, applying filters also opens a popup with the query and
 * the result count.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.Popups;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

public partial class PerksFilterAndSortViewModel : ViewModelBase
{
    private readonly string? _searchQuery;
    private readonly FilterAndSortMode _mode;
    /// <summary>
    /// Every filter and sort starts from this list; the Collection is only ever rebuilt from it.
    /// </summary>
    private readonly List<PerkTileViewModel> _source;
    private readonly PerkMemberBehaviour _perkMemberBehaviour;
    /// <summary>
    /// This same object is passed to the filters popup, and Clear All clears its values.
    /// </summary>
    private readonly PerksFiltersOptions _filtersOptions = new();
    private PerksSortOptions _sortOption;
    private int _filtersCount;

    public PerksSortOptions SortOption { set => SetProperty(ref _sortOption, value); }

    public int FiltersCount { set => SetProperty(ref _filtersCount, value); }

    public bool IsClearAllVisible
    {
        get;
        private set => SetProperty(ref field, value);
    }

    public PerksSortOptions DefaultSortOption { get; }

    public ICommand SwitchToSearchViewCommand => new RelayCommand(async () =>
    {
        await NavigationService.GoToAsync<PerksSearchViewModel>(new Dictionary<string, object>
        {
            { nameof(PerksSearchViewModel.Query), _searchQuery! },
            { PerksSearchViewModel.SourceQuery, _source }
        });
    });

    public ICommand FilterCommand => new AsyncRelayCommand(async () =>
    {
        await NavigationService.ShowPopupAsync<PerksFiltersViewModel>(new Dictionary<string, object>
        {
            { nameof(PerksFiltersViewModel.FiltersOptions), _filtersOptions }
        }).ConfigureAwait(true);
        
        // This runs once the popup task completes. The sent request is awaited for the filter
        // result that a recipient replies with.
        await ApplyFiltersAsync(await Messenger.Send(new PerksFilterAndSortViewModelMessages.PerksGetFiltersMessage()));
    });

    public ICommand SortCommand => new AsyncRelayCommand(async () =>
    {
        // The popup size depends on the platform: 320 by 329 on Android and 276 by 306 elsewhere.
        // The popup is given the current sort, and a null result leaves the sort unchanged.
        var sortOption = await NavigationService.ShowDynamicPopupAsync<SortOptionsPopupViewModel, PerksSortOptions>(
            width: DeviceInfo.Platform == DevicePlatform.Android ? 320 : 276,
            height: DeviceInfo.Platform == DevicePlatform.Android ? 329 : 306,
            edgePosition: AbsoluteEdgePosition.TopRight,
            contentWidth: 234,
            dialogOptions: new DynamicPopupOptions(_sortOption, contentPositionX: 317, contentPositionY: 35));
        if (sortOption != null)
        {
            ApplySortOption(sortOption);
        }
    });

    public ICommand ClearAllCommand => new RelayCommand(ClearAll);

    /// <summary>
    /// The filter count is zeroed before the sort is reset, so the Clear All check inside it sees
    /// nothing left to clear.
    /// </summary>
    private void ClearAll()
    {
        FiltersCount = 0;
        ApplySortOption(DefaultSortOption);
        Messenger.Send(new PerksFilterAndSortViewModelMessages.PerksClearAllFiltersMessage());
        _filtersOptions.ClearFiltersValues();
    }

    public ICommand PerkSelectedCommand => new RelayCommand<PerkTileViewModel>(async perk =>
    {
        if (perk == null)
        {
            return;
        }

        // The member behaviour, given the tile's inactive flag, decides whether the details page
        // opens. That page receives only the perk id.
        await _perkMemberBehaviour.HandleUserNavigation(perk.Inactive, async () =>
        {
            var parameters = new Dictionary<string, object>
            {
                { "PerkId", perk.Id }
            };
            await NavigationService.GoToAsync<PerkDetailsViewModel>(parameters);
        });
    });

    public bool IsCollectionHeaderVisible { get; private set => SetProperty(ref field, value); }

    public string CollectionHeaderSpan1 { get; private set => SetProperty(ref field, value); }

    public string CollectionHeaderSpan2 { get; private set => SetProperty(ref field, value); }

    private async Task ApplyFiltersAsync(PerksFilterResult result)
    {
        // An empty filter request keeps the whole source in its stored order. Otherwise
        // IsCurrentDog is required only when the result asks for it, and partner perks are dropped
        // unless they are requested. A perk must also share at least one value with each of the
        // selected categories, life stages and sizes, so an empty selection in any of them removes
        // every perk. The remaining perks are ordered as in ApplySortOption for the default,
        // Newest and Recommended sorts, and by PerkPosition for any other sort.
        var perks = result.IsEmptyFilterRequest
            ? _source
            : _source.Where(x =>
                    (!result.IsCurrentDog || x.IsCurrentDog) &&
                    (result.IsPartnerPerk || !x.IsPartnerPerk) &&
                    x.Categories.Any(result.SelectedCategories.Contains) &&
                    x.LifeStage.Any(result.LifeStages.Contains) &&
                    x.Size.Any(result.SelectedSizes.Contains))
                .OrderBy(x => _sortOption.ValueForSort is var valueForSort &&
                              (valueForSort == DefaultSortOption.ValueForSort ||
                               valueForSort == DefaultPerksSortingOptions.Newest.ValueForSort ||
                               valueForSort == DefaultPerksSortingOptions.Recommended.ValueForSort)
                    ? x.CollectionPosition
                    : 999)
                .ThenBy(x => _sortOption.ValueForSort == DefaultPerksSortingOptions.Newest.ValueForSort
                    ? -x.Order
                    : x.PerkPosition)
                .ToList();

        // The count is set before the rebuild because the Clear All check reads it.
        FiltersCount = result.TotalFilters;
        ResetPerksCollection(perks);

        if (_mode == FilterAndSortMode.Search)
        {
            await NavigationService.ShowDynamicPopupAsync<PerksResultsPageViewModel, int>(
                dialogOptions: new DynamicPopupOptions(_searchQuery!, perks.Count));
        }
    }

    private void ApplySortOption(PerksSortOptions sortOption)
    {
        // The option is assigned first because the rebuild and the header update read the current
        // option.
        SortOption = sortOption;

        // Default, Recommended and Newest order by CollectionPosition. They then order by
        // descending Order for Newest (Order 7 comes before 3, via keys -7 and -3) or by
        // PerkPosition otherwise. Random orders by a new Guid per tile. Any other value names a
        // property that is read by reflection from each tile and ordered with the default
        // comparer. Every branch starts from the full source, not from the filtered list.
        var sortedCollection = sortOption.ValueForSort switch
        {
            var valueForSort
                when valueForSort == DefaultSortOption.ValueForSort ||
                     valueForSort == DefaultPerksSortingOptions.Recommended.ValueForSort ||
                     valueForSort == DefaultPerksSortingOptions.Newest.ValueForSort =>
                _source
                    .OrderBy(x =>
                            sortOption.ValueForSort is var valueForSort
                            && (valueForSort == DefaultSortOption.ValueForSort
                                || valueForSort == DefaultPerksSortingOptions.Newest.ValueForSort
                                || valueForSort == DefaultPerksSortingOptions.Recommended.ValueForSort)
                                ? x.CollectionPosition
                                : 999)
                    .ThenBy(x => sortOption.ValueForSort == DefaultPerksSortingOptions.Newest.ValueForSort
                        ? -x.Order
                        : x.PerkPosition),
            var valueForSort when valueForSort == DefaultPerksSortingOptions.Random.ValueForSort =>
                _source.OrderBy(_ => Guid.NewGuid()),
            _ => _source.OrderBy(x => x.GetType().GetProperty(sortOption.ValueForSort!)!.GetValue(x, null))
        };

        ResetPerksCollection([.. sortedCollection]);
    }

    private void ResetPerksCollection(List<PerkTileViewModel> perks)
    {
        Collection.Clear();
        foreach (var x in perks)
        {
            Collection.Add(x);
        }

        UpdateCollectionHeader();
        IsClearAllVisible = _filtersCount > 0 || !_sortOption.Equals(DefaultSortOption);
    }

    private void UpdateCollectionHeader()
    {
        // The second span is filled only for Recommended; the first only when the option asks for
        // a header.
        CollectionHeaderSpan1 = _sortOption.ShowHeader ? _sortOption.DisplayName : string.Empty;
        CollectionHeaderSpan2 = _sortOption.ValueForSort == DefaultPerksSortingOptions.Recommended.ValueForSort
            ? DefaultPerksSortingOptions.DefaultSortDisplayName
            : string.Empty;
        IsCollectionHeaderVisible = _sortOption.ShowHeader;
    }
}
