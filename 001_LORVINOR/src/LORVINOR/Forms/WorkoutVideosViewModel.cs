/*
 * Drives a searchable, tag-filtered list of workout videos. AllVideos holds the full list, and
 * FilteredVideos is what the list shows. Searching replaces FilteredVideos with name matches, and
 * clearing restores the full list and deselects every tag. DetermineListState turns the filtered
 * list into a ListViewState. TransferVideoTags copies tag selection by name, and it can sync each
 * tag group with its matching Applied collection.
 */
using LORVINOR.Utilities;
using BradeNor;
using BradeNor.Workouts.ViewModels;
using CommunityToolkit.Maui.Core.Extensions;
using System.ComponentModel;

namespace LORVINOR.Forms;

public partial class WorkoutVideosViewModel : QRCodeScannerViewModelBase
{
    /// <summary>
    /// Header and list states go through SetProperty, so bound views see each change.
    /// </summary>
    ContentViewState videosHeaderState;
    public ContentViewState VideosHeaderState
    {
        get => videosHeaderState;
        set => SetProperty(ref videosHeaderState, value);
    }
    ListViewState videosListState;
    public ListViewState VideosListState
    {
        get => videosListState;
        set => SetProperty(ref videosListState, value);
    }
    string searchText;
    public string SearchText
    {
        get => searchText;
        set => SetProperty(ref searchText, value);
    }

    WorkoutVideoItemViewModel selectedItem;
    public WorkoutVideoItemViewModel SelectedItem
    {
        get => selectedItem;
        set => SetProperty(ref selectedItem, value);
    }

    public override void PageAppearing()
    {
        base.PageAppearing();
    }
    void PropertyChangedHandler(object sender, PropertyChangedEventArgs e)
    {
        // Matching is on property-name strings, so renaming any of the three tag properties needs
        // the matching string changed here.
        if (e.PropertyName == "ExerciseTypeTags" || e.PropertyName == "DifficultyTags" || e.PropertyName == "MuscleGroupTags")
            ApplyTags();
    }

    SmartObservableCollection<WorkoutVideoItemViewModel> allVideos;
    /// <summary>
    /// The setter raises no notification, and FilteredVideos is later assigned this same instance,
    /// so both can refer to one collection.
    /// </summary>
    SmartObservableCollection<WorkoutVideoItemViewModel> AllVideos
    {
        get => allVideos;
        set
        {
            allVideos = value;
        }
    }
    /// <summary>
    /// Each tag group starts as an empty collection and is replaced only through its private
    /// setter, without notification.
    /// </summary>
    SmartObservableCollection<WorkoutVideoTagViewModel> difficultyTags = new SmartObservableCollection<WorkoutVideoTagViewModel>();
    public SmartObservableCollection<WorkoutVideoTagViewModel> DifficultyTags
    {
        get => difficultyTags;
        private set
        {
            difficultyTags = value;
        }
    }
    SmartObservableCollection<WorkoutVideoTagViewModel> muscleGroupTags = new SmartObservableCollection<WorkoutVideoTagViewModel>();
    public SmartObservableCollection<WorkoutVideoTagViewModel> MuscleGroupTags
    {
        get => muscleGroupTags;
        private set
        {
            muscleGroupTags = value;
        }
    }
    SmartObservableCollection<WorkoutVideoTagViewModel> exerciseTypeTags = new SmartObservableCollection<WorkoutVideoTagViewModel>();
    public SmartObservableCollection<WorkoutVideoTagViewModel> ExerciseTypeTags
    {
        get => exerciseTypeTags;
        private set
        {
            exerciseTypeTags = value;
        }
    }
    /// <summary>
    /// The Applied collections are separate instances from the tag groups above.
    /// </summary>
    SmartObservableCollection<WorkoutVideoTagViewModel> difficultyTagsApplied = new SmartObservableCollection<WorkoutVideoTagViewModel>();
    public SmartObservableCollection<WorkoutVideoTagViewModel> DifficultyTagsApplied
    {
        get => difficultyTagsApplied;
        private set
        {
            difficultyTagsApplied = value;
        }
    }
    SmartObservableCollection<WorkoutVideoTagViewModel> muscleGroupTagsApplied = new SmartObservableCollection<WorkoutVideoTagViewModel>();
    public SmartObservableCollection<WorkoutVideoTagViewModel> MuscleGroupTagsApplied
    {
        get => muscleGroupTagsApplied;
        private set
        {
            muscleGroupTagsApplied = value;
        }
    }
    SmartObservableCollection<WorkoutVideoTagViewModel> exerciseTypeTagsApplied = new SmartObservableCollection<WorkoutVideoTagViewModel>();
    public SmartObservableCollection<WorkoutVideoTagViewModel> ExerciseTypeTagsApplied
    {
        get => exerciseTypeTagsApplied;
        private set
        {
            exerciseTypeTagsApplied = value;
        }
    }
    SmartObservableCollection<WorkoutVideoItemViewModel> filteredVideos;
    public SmartObservableCollection<WorkoutVideoItemViewModel> FilteredVideos
    {
        get => filteredVideos;
        set => SetProperty(ref filteredVideos, value);
    }

    bool ErrorOnLastFetch
    {
        set
        {
        }
    }

    /// <summary>
    /// Null means the list has not been produced yet, so it shows Loading; a non-empty list is
    /// ReadyForInput; an empty one is NoDataAvailable.
    /// </summary>
    void DetermineListState()
    {
        if (FilteredVideos == null)
        {
            VideosListState = ListViewState.Loading;
            return;
        }

        if (FilteredVideos.Count > 0)
        {
            VideosListState = ListViewState.ReadyForInput;
            return;
        }

        if (FilteredVideos.Count == 0)
        {
            VideosListState = ListViewState.NoDataAvailable;
            return;
        }
    }

    protected virtual void UpdateFilteredList()
    {
    }
    void ClearCommandHandler()
    {
        // `?.Length > 0` is false for both null and empty, so only a non-empty search text is
        // reset.
        if (SearchText?.Length > 0)
        {
            SearchText = string.Empty;
        }
        CloseSearch();
        // Only the tag groups are deselected; the Applied collections keep their selections.
        DifficultyTags.ForEach(i => i.IsSelected = false);
        MuscleGroupTags.ForEach(i => i.IsSelected = false);
        ExerciseTypeTags.ForEach(i => i.IsSelected = false);
        // FilteredVideos now points at the same collection as AllVideos, not at a copy.
        FilteredVideos = AllVideos;
    }

    void SearchHandler()
    {
        // An empty search shows the whole list again instead of filtering.
        if (SearchText.IsNullOrEmpty())
        {
            FilteredVideos = AllVideos;
            return;
        }

        // A new collection is built on every search, so assigning it through SetProperty notifies
        // the list.
        var matchingVideos = new SmartObservableCollection<WorkoutVideoItemViewModel>();
        // Both sides are lower-cased, so matching ignores case: searching "push" matches "Pushups"
        // and "Incline Pushups".
        foreach (var video in AllVideos.Where(i => i.Name.ToLower().Contains(SearchText.ToLower())))
        {
            matchingVideos.Add(video);
        }
        FilteredVideos = matchingVideos;
    }

    void ApplyTags()
    {
    }

    /// <summary>
    /// For each tag in A, scans B for the first tag with the same Name and copies A's IsSelected
    /// onto it. Tags in A with no match are ignored, and tags in B with no match in A are left
    /// unchanged. The cost is the size of A times the size of B.
    /// </summary>
    void TransferVideoTags(SmartObservableCollection<WorkoutVideoTagViewModel> tagsCollectionA, SmartObservableCollection<WorkoutVideoTagViewModel> tagsCollectionB)
    {
        try
        {
            var enumeratorA = tagsCollectionA.GetEnumerator();
            while (enumeratorA.MoveNext())
            {
                var elementA = enumeratorA.Current;
                var enumeratorB = tagsCollectionB.GetEnumerator();
                while (enumeratorB.MoveNext())
                {
                    var elementB = enumeratorB.Current;
                    if (elementB.Name == elementA.Name)
                    {
                        elementB.IsSelected = elementA.IsSelected;
                        // Stops at the first match, so if B holds duplicate names only the first
                        // one is updated.
                        break;
                    }
                }
            }
        }
        catch (Exception exception)
        {
            // The exception is logged and not rethrown, so tags updated before the failure keep
            // their new selection.
            _log.LogCritical(exception.ToString(), "LORVINOR Coach");
        }
    }
}
