using LORVINOR.Forms.DX.Workouts;
using System.Diagnostics;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Utilities;

namespace LORVINOR.Forms;

/// <summary>
/// Represents the view model for the workout filter modal.
/// </summary>
public partial class HugeWorkoutFilterViewModel : ViewModelBase
{
	private readonly IWorkoutsService _workoutsService;
	private List<PredefinedRoutine> _loadedWorkouts = [];
	private readonly Func<Dictionary<GroupType, List<string>>, List<TrainerModel>, Task> _applyNavigationAction;
	private Dictionary<GroupType, List<string>> _selectedFilters;
	private bool _isResultEmpty;
	private int _resultsNumber;
	private List<TrainerModel> _trainers;
	private WorkoutFilterBehaviour _filterBehaviour;

    /// <summary>
    /// Command executed when a filter chip is clicked.
    /// </summary>
    public ICommand FilterClickedCommand => new RelayCommand<object>(FilterClickedHandler);

    /// <summary>
    /// Command to apply selected filters.
    /// </summary>
    public ICommand ApplyCommand => new RelayCommand(ApplyHandler);

    /// <summary>
    /// Command to clear selected filters.
    /// </summary>
    public ICommand ClearCommand => new RelayCommand(
        execute: () =>
        {
			_selectedFilters.Clear();
            foreach (var item in FilterGroupItems)
            {
                foreach (var child in item.FilterItems)
                    child.IsChecked = false;
            }
            OnPropertyChanged(nameof(ApplyButtonText));
            OnPropertyChanged(nameof(ApplyEnabled));
        });

    /// <summary>
    /// Gets a value indicating whether any filter exists among the groups.
    /// </summary>
    public bool AnyFilterExists => _filterBehaviour.Filters.Any(n => n.Items.Any(x => x.GroupType != GroupType.Scroll));


    /// <summary>
    /// Gets a value indicating whether any filter is enabled.
    /// </summary>
    public bool ApplyEnabled => _selectedFilters.Any();

    /// <summary>
    /// Handles the click event of the filter.
    /// </summary>
    /// <param name="obj">The object representing the filter.</param>
    void FilterClickedHandler(object obj)
    {
        // Only chip view models are handled; any other command parameter is ignored, leaving the
        // filters and button state untouched.
        if (obj is HugeFilterChipViewModel chipViewModel)
        {
            // Group-layout chips act as a single choice: every chip across all groups is rechecked
            // by FilterValue, so only chips sharing the clicked value stay checked.
            if (chipViewModel.GroupLayoutType == FilterChipsGroupType.Group)
            {
                foreach (var item in FilterGroupItems)
                {
                    foreach (var child in item.FilterItems)
                    {
                        child.IsChecked = chipViewModel.FilterValue == child.FilterValue;
                        if (!child.IsChecked && _selectedFilters.TryGetValue(child.GroupType, out var childTags))
                            childTags.Remove(child.KeyTagValue);
                    }
                }
            }
			else
                chipViewModel.IsChecked = !chipViewModel.IsChecked;

			// The one-item list is only stored when the group has no entry yet; otherwise the tag
			// is appended to the existing list.
			var filterKeyTagValue = new KeyValuePair<GroupType, List<string>>(
                chipViewModel.GroupType,
                new List<string> { chipViewModel.KeyTagValue });

            if (chipViewModel.IsChecked)
            {
                if (_selectedFilters.TryGetValue(chipViewModel.GroupType, out var tags))
                {
                    // The Contains check keeps a tag from being listed twice when the same chip is
                    // checked again.
                    if (tags.Contains(chipViewModel.KeyTagValue) == false)
                        tags.Add(chipViewModel.KeyTagValue);
                }
                else
                    _selectedFilters.Add(filterKeyTagValue.Key, filterKeyTagValue.Value);
            }
            else
            {
                // Unchecking removes only the tag, so the group key can remain with an empty list;
                // ApplyEnabled and ApplyButtonText still count that group as selected.
                if (_selectedFilters.TryGetValue(chipViewModel.GroupType, out var tags))
                {
                    if (tags.Contains(chipViewModel.KeyTagValue))
                        tags.Remove(chipViewModel.KeyTagValue);
                }
            }

            // The whole loaded list is filtered again on every click so the empty-result state
            // follows the current selection.
            IsResultEmpty = _loadedWorkouts.FilterAndSort(_selectedFilters).ToList().Count == 0;
            UpdateResults(_loadedWorkouts.FilterAndSort(_selectedFilters).Count());

            // Tracking runs after the IsChecked toggle, so it sees the new state and reports only
            // selections.
            TrackFilterChipSelectedEvent(chipViewModel);

            OnPropertyChanged(nameof(ApplyButtonText));
            OnPropertyChanged(nameof(ApplyEnabled));
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the result is empty.
    /// </summary>
    public bool IsResultEmpty
    {
        get => _isResultEmpty;
        set => SetProperty(backingStore: ref _isResultEmpty, value: value);
    }

    /// <summary>
    /// Updates the results based on the count.
    /// </summary>
    /// <param name="count">The count of results.</param>
    void UpdateResults(int count)
    {
        _resultsNumber = count;
        OnPropertyChanged(nameof(ApplyButtonText));
    }

    /// <summary>
    /// Gets the text for the apply button including the results number, if any.
    /// </summary>
    public string ApplyButtonText
    {
        get
        {
            // The null-conditional pattern means a null dictionary falls through to the refine
            // text rather than throwing.
            if (_selectedFilters?.Count is 0)
                return AppStrings.ApplyCommandText;

            // The count comes from UpdateResults, not from the filtering above; for example, 12
            // results gives the refine text formatted with 12.
            return string.Format(AppStrings.RefineSearchText, _resultsNumber);
        }
    }

    /// <summary>
    /// Handles the apply button click event.
    /// </summary>
    async void ApplyHandler()
    {
        // ApplyHandler is async void, so exceptions are caught here; otherwise they would reach
        // the synchronization context.
        try
        {
            TrackWorkoutFilterEvent();
            await _applyNavigationAction(_selectedFilters, _trainers);
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLineIf(Settings.IsInternalBuild, "Exception in ApplyHandler: " + ex);
        }
    }

    /// <summary>
    /// Tracks the workout filter event.
    /// </summary>
    private void TrackWorkoutFilterEvent()
    {
        var properties = TrackingProperties.Create();
        // Empty tag lists are left out of the tracked string, which matters because unchecking can
        // leave empty groups behind.
        properties.Add(TrackingPropertyKeys.WorkoutLibraryFilters, _selectedFilters.AnyDictionaryToString(excludeEmptyValues: true));
        FileLogger.TrackMemberEvent(TealiumConstants.FILTERRESULTS, properties);
    }

    /// <summary>
    /// Gets or sets the list of filter group items.
    /// </summary>
    public SmartObservableCollection<HugeWorkoutFilterGroupBoxViewModel> FilterGroupItems { set; get; }

    /// <summary>
    /// Tracks the event of selecting a filter chip.
    /// </summary>
    /// <param name="viewModel">The selected filter chip view model.</param>
    void TrackFilterChipSelectedEvent(HugeFilterChipViewModel viewModel)
    {
        string title = viewModel.Title;
        // The text-only chip, tagged "TEXT", is never reported as a chip selection.
        if (viewModel.IsChecked && viewModel.KeyTagValue != "TEXT" ) 
        {
            FileLogger.TrackMemberEvent(
               eventId: TealiumConstants.FILTER_CHIP_SELECTED, 
               attributes: TrackingProperties.Create()
                   .Add(TrackingPropertyKeys.TitleKey, title));
        }
    }

    /// <summary>
    /// Tracks the screen view.
    /// </summary>
    public override void PageAppearing()
    {
        FileLogger.TrackScreenView(GetType().Name);
        // These values depend on state that can change while the page is hidden, so they are
        // raised again each time it appears.
        OnPropertyChanged(nameof(ApplyButtonText));
        OnPropertyChanged(nameof(AnyFilterExists));
        OnPropertyChanged(nameof(ApplyEnabled));
    }
}
