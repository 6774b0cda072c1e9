/*
 * Drives the perks filter page. It turns every PerkFilterType value and every backend category
 * into selectable items, and on apply it packs the chosen types, category ids and perks into a
 * PerksFilterResult. The result goes first to the prepend callback, then the page is popped off
 * the Shell navigation stack, then it goes to the append callback; a null callback is skipped.
 * Clearing deselects everything and forgets the last filtered list.
 */
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Perks;

namespace LORVINOR.Forms.DX.Perks.ViewModels.Filters;

public partial class PerkFilterCategoryItem
{
    public BffPerkCategory BffPerkCategory => _category;

    /// <summary>
    /// Both kinds of filter item report false here.
    /// </summary>
    public bool OnlyOneRequired => false;

    /// <summary>
    /// Analytics for a category item record only its Name under perk_category, and type items use
    /// perk_type the same way.
    /// </summary>
    public AnalyticsProperties GetAnalyticsPropertiesForCommand(ExtendedCommand command) => new() { ["perk_category"] = Name };
}

public partial class PerkFilterTypeItem
{
    public bool OnlyOneRequired => false;

    public AnalyticsProperties GetAnalyticsPropertiesForCommand(ExtendedCommand command) => new() { ["perk_type"] = Name };
}

public partial interface IPerkFilterItem
{
    bool OnlyOneRequired { get; }
}

/// <summary>
/// The filter page: the quick filters and the categories; its results go to the callbacks, the
/// first before the page closes and the second after.
/// </summary>
public partial class PerksFiltersViewModel
{
    /// <summary>
    /// The options the filter and sort page opened the filters with.
    /// </summary>
    public PerksFiltersOptions FiltersOptions { get; set; }

    public PerksFiltersViewModel(IEnumerable<OrderedPerk> source, IEnumerable<BffPerkCategory> categories,
        Func<PerksFilterResult, Task> prependCallback, Func<PerksFilterResult, Task> appendCallback)
    {
        _source = source;
        _prependCallback = prependCallback;
        _appendCallback = appendCallback;
        // One item per PerkFilterType value, in enum order, each labelled with the value's name.
        _filterTypes = Enum.GetValues<PerkFilterType>().Select(t => new PerkFilterTypeItem(t, t.ToString())).ToList();
        _filterCategories = categories.Select(c => new PerkFilterCategoryItem(c)).ToList();
        SelectFilterTypeCommand = new Command<PerkFilterTypeItem>(SelectFilterType);
        SelectFilterCategoryCommand = new Command<PerkFilterCategoryItem>(SelectFilterCategory);
        ClearAllCommand = new Command(ClearAll);
        ShowFilteredPerksCommand = new AsyncCommand(ShowFilteredPerksAsync);
        IsResultsButtonEnabled = true;
        ResultsButtonText = "View Results";
    }

    void ClearAll()
    {
        // Deselects every filter item, forgets the last filtered list and re-enables the results
        // button before RefreshFilters recomputes the page state.
        FilterItems.ForEach(x => x.IsSelected = false);
        _filteredPerks = null;
        IsResultsButtonEnabled = true;
        RefreshFilters();
    }

    /// <summary>
    /// With nothing chosen every perk is shown.
    /// </summary>
    async Task ShowFilteredPerksAsync()
    {
        var selectedTypes = _filterTypes.Where(x => x.IsSelected).Select(x => x.FilterType).ToList();
        var selectedCategoryIds = _filterCategories.Where(x => x.IsSelected).Select(x => x.CategoryId).ToList();
        // Analytics are tracked before either callback or the navigation runs.
        TrackPerksFilterApply(selectedTypes, selectedCategoryIds);
        // When FiltersCount is zero the whole source is returned; otherwise the perks already
        // narrowed into _filteredPerks are returned.
        var result = new PerksFilterResult
        {
            Perks = FiltersCount == 0 ? _source.ToList() : _filteredPerks,
            SelectedTypes = selectedTypes,
            SelectedCategoriesIds = selectedCategoryIds
        };
        if (_prependCallback is not null)
            await _prependCallback(result);
        // The pop happens between the two callbacks, so the prepend callback runs while the filter
        // page is still on the stack, and the append callback runs after it has closed.
        await Shell.Current.Navigation.PopAsync();
        if (_appendCallback is not null)
            await _appendCallback(result);
    }
}

public partial class PerksFiltersOptions
{
    public void ClearFiltersValues()
    {
        SelectedCategoriesIds = null;
        SelectedTypes = null;
    }
}
