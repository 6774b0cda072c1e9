/*
 * Filter options carry a perk source plus optional selected types and category ids. The view model
 * keeps lists of type items and category items. On each tap it updates the selection, rebuilds the
 * filtered perk list through PerksUtility.FilterPerks, and enables the results button only when
 * something matches. Both selection handlers call SelectItem and then raise notifications so bound
 * lists and the clear-all state refresh. The selected count and the clear-all state are recomputed
 * from the item lists on every read rather than stored.
 */
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Forms.ViewModels.PartnerPromotion;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Perks;
using System.Windows.Input;

namespace LORVINOR.Forms.DX.Perks.ViewModels.Filters
{
    public partial class PerksFiltersOptions
    {
        public IEnumerable<OrderedPerk> Source { get; set; }

        public IEnumerable<BffPerkCategory> Categories { get; set; }

        public IEnumerable<string> SelectedCategoriesIds { get; set; }

        public IEnumerable<PerkFilterType> SelectedTypes { get; set; }
    }

    public partial class PerksFiltersViewModel : ViewModelBase
    {
        #region Inner State

        /// <summary>
        /// Replaced with a new materialized list on every selection change.
        /// </summary>
        private List<OrderedPerk> _filteredPerks;

        #endregion

        #region From Source

        private readonly IEnumerable<OrderedPerk> _source;
        private readonly Func<PerksFilterResult, Task> _prependCallback;
        private readonly Func<PerksFilterResult, Task> _appendCallback;

        #endregion

        #region View Model Properties

        #region FilterTypes

        private readonly List<PerkFilterTypeItem> _filterTypes;

        public List<PerkFilterTypeItem> FilterTypes=>_filterTypes;

        #endregion

        #region Filters

        private readonly List<PerkFilterCategoryItem> _filterCategories;

        public List<PerkFilterCategoryItem> FilterCategories=>_filterCategories;

        #endregion

        /// <summary>
        /// Categories come first and then types; the sequence is rebuilt on each enumeration.
        /// </summary>
        public IEnumerable<IPerkFilterItem> FilterItems => FilterCategories.Concat<IPerkFilterItem>(FilterTypes);

        /// <summary>
        /// Counts selected items across both lists; for example, two categories and one type
        /// selected gives 3.
        /// </summary>
        public int FiltersCount => FilterItems.Count(filterItem => filterItem.IsSelected);

        private string _resultsButtonText;
        public string ResultsButtonText { get => _resultsButtonText; set { if (_resultsButtonText != value) { _resultsButtonText = value; OnPropertyChanged(); } } }

        private bool _isResultsButtonEnabled;
        public bool IsResultsButtonEnabled { get => _isResultsButtonEnabled; set { if (_isResultsButtonEnabled != value) { _isResultsButtonEnabled = value; OnPropertyChanged(); } } }

        protected bool IsClearAllEnabled => FiltersCount > 0;

        #endregion

        #region Commands

        public ICommand SelectFilterTypeCommand { get; }
        
        public ICommand SelectFilterCategoryCommand { get; }
        
        public ICommand ClearAllCommand { get; }

        public ICommand ShowFilteredPerksCommand { get; }

        #endregion

        /// <summary>
        /// The lists are the same instances, so these notifications make bound views re-read item
        /// selection states that changed in place.
        /// </summary>
        private void RefreshFilters()
        {
            OnPropertyChanged(nameof(FilterCategories));
            OnPropertyChanged(nameof(FilterTypes));
            OnPropertyChanged(nameof(IsClearAllEnabled));
        }

        private void SelectFilterType(PerkFilterTypeItem item)
        {
            // A null item skips selection but still refreshes, so the view resyncs either way.
            if (item is not null)
            {
                SelectItem(item);                
            }

            RefreshFilters();
        }

        private void SelectFilterCategory(PerkFilterCategoryItem item)
        {
            if (item is not null)
            {
                SelectItem(item);
            }

            RefreshFilters();
        }

        private void SelectItem(IPerkFilterItem item)
        {
            if (_filteredPerks != null)
            {
                _filteredPerks.Clear();
            }

            if (item.OnlyOneRequired)
            {
                // An exclusive item clears every selection in both lists and selects itself;
                // tapping it again leaves it selected.
                _filterTypes.ForEach(x => x.IsSelected = false);
                _filterCategories.ForEach(x => x.IsSelected = false);
                item.IsSelected = true;
            }
            else
            {
                // A non-exclusive item clears only exclusive types and then toggles itself. For
                // example, with exclusive type A selected, tapping category X leaves only X
                // selected.
                _filterTypes.Where(x => x.OnlyOneRequired).ForEach(x => x.IsSelected = false);
                item.IsSelected = !item.IsSelected;
            }

            // A group with nothing selected is passed as null, so it filters nothing.
            var options = new PerksFiltersOptions() 
            {
                Source = _source,
                Categories = _filterCategories.Where(x => x.IsSelected).Select(x => x.BffPerkCategory),
                SelectedTypes = _filterTypes.Any(x => x.IsSelected) ? _filterTypes.Where(x => x.IsSelected).Select(x => x.FilterType) : null,
                SelectedCategoriesIds = _filterCategories.Any(x => x.IsSelected) ? _filterCategories.Where(x => x.IsSelected).Select(x => x.BffPerkCategory.Id) : null,
            };

            // Materializing runs the deferred query once, so the Any check below does not filter
            // again.
            _filteredPerks = [.. PerksUtility.FilterPerks(options)];

            // Stays disabled when no perk matches, so an empty result cannot be opened.
            IsResultsButtonEnabled = _filteredPerks.Any();
            ResultsButtonText = $"View Results";
        }

        private void TrackPerksFilterApply(IEnumerable<PerkFilterType> selectedTypes, IEnumerable<string> selectedCategoryIds)
        {
            // Builds the event label as the types key, a colon and the joined enum member names,
            // then a semicolon, the categories key, a colon and the joined category ids.
            Stepling.TrackActionEvent(StepActionEnum.Perks, StepEventEnum.Click, $"{PerksForms.FilterByTypes}:{selectedTypes.Select(x => Enum.GetName(x)).QuietJoin()};{PerksForms.FilterByCategories}:{selectedCategoryIds.QuietJoin()}");
        }
    }
}
