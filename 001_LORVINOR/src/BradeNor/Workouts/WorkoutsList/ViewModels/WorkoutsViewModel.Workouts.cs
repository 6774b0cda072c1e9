using LORVINOR.Forms;
using LORVINOR.Utilities;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Models;
using BradeNor.Resources;

namespace BradeNor.Workouts.WorkoutsList.ViewModels
{
    /// <summary>
    /// The list of workouts the page shows: every workout of the library, narrowed by the filters the
    /// page was opened with; a filter that lets none through shows the no-result state.
    /// </summary>
    public partial class WorkoutsViewModel
    {
        string _resultsText;
        bool _isNoFilterResultVisible;

        public WorkoutsViewModel(string collectionId, string categoryName, Dictionary<GroupType, List<string>> filters) : this()
        {
            _collectionId = collectionId;
            CategoryName = string.IsNullOrEmpty(categoryName) ? PageTitle : categoryName;
            Title = CategoryName;
            _filters = filters?.Count > 0 ? filters : null;
            _filtersCount = filters?.Sum(f => f.Value.Count) ?? 0;
        }

        public Dictionary<string, object> Parameters { get; set; } = new();

        /// <summary>
        /// The list shows these workouts instead of the whole library.
        /// </summary>
        public void ShowOnly(string name, List<PredefinedRoutine> workouts) =>
            _workoutCollection = new HugeWorkoutCollection { Name = name, Routines = workouts };

        public ListParentViewModel ParentViewModel { get; } = new();

        public string CategoryName { get; }

        /// <summary>
        /// The workouts the filters let through.
        /// </summary>
        public SmartObservableCollection<PredefinedRoutineViewModel> Workouts => _items;

        /// <summary>
        /// The list shows all it has at once.
        /// </summary>
        public int RemainingItemsThreshold => -1;

        public string ResultsText
        {
            get => _resultsText;
            private set => SetProperty(ref _resultsText, value);
        }

        public bool IsNoFilterResultVisible
        {
            get => _isNoFilterResultVisible;
            private set => SetProperty(ref _isNoFilterResultVisible, value);
        }

        Task LoadLanguageInfo(string language) => AppLanguage.Instance.Load(language);

        /// <summary>
        /// The count of workouts shown, and the tiles the list's taps are counted against.
        /// </summary>
        void SetHeaderText(string listId, int count)
        {
            ResultsText = $"{count} {(count == 1 ? Strings.WorkoutsResultText : Strings.WorkoutsResultsText)}";
            ParentViewModel.SectionedItems.Clear();
            ParentViewModel.SectionedItems.Add(_items.Select(i => (object)new T_GRID_SINGLE_ITEM_4x4_VERT_RAW
            {
                RedirectAction = new AppRedirectModel { Id = RoutineData.Identifier, Data = [new RoutineData { RoutineId = i.MasterRoutineId }] }
            }).ToList());
            CheckShowNoFilterResult(_filters != null && _filters.Any(x => x.Value?.Any() ?? false));
            OnPropertyChanged(nameof(Workouts));
            OnPropertyChanged(nameof(IsClearAllVisible));
        }

        void CheckShowNoFilterResult(bool canShowNoFilterResult) =>
            IsNoFilterResultVisible = canShowNoFilterResult && (_items?.Count ?? 0) == 0;

        /// <summary>
        /// Coming back to the list, its title and clear-all button follow what is applied now.
        /// </summary>
        void AdjustApplyHomeExitPopup()
        {
            OnPropertyChanged(nameof(PageTitle));
            OnPropertyChanged(nameof(IsClearAllVisible));
        }
    }
}
