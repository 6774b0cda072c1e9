/*
 * Backs a list screen of workout routines that runs in one of two modes, programs or workouts,
 * chosen from the navigation parameters. On each appearance it loads the workout collection if it
 * is still null. On the first appearance only, it reads the parameters and saved filters, sends a
 * nav analytics event and builds the item lists through ApplyFilters. ApplyFilters turns the
 * grouped filter dictionary into an L3Filter, refills _items with every routine and exposes the
 * filtered subset through Items, and ClearAllCommand reruns it with soft filters cleared. The tile
 * and filter commands send analytics before navigating away.
 */
using Microsoft.Maui.Controls;
using BradeNor.Services;
using System.Text.Json;
using System.Web;
using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Models;
using LORVINOR.Utilities;

namespace BradeNor.Workouts.WorkoutsList.ViewModels
{
    public partial class WorkoutsViewModel : ViewModelBase
    {
        /// <summary>
        /// Cleared after the first Initialize run, so parameters are read and lists are built only
        /// on the first appearance.
        /// </summary>
        private bool _firstAppearing = true;
        /// <summary>
        /// Only whether it is zero matters, through IsClearAllVisible; ClearAllHandler resets it to
        /// 0.
        /// </summary>
        private int _filtersCount = 0;
        private SmartObservableCollection<PredefinedRoutineViewModel> _items;
        private string _workoutCategory;
        /// <summary>
        /// Null until PageAppearing loads it; while it is null, ApplyFilters yields no routines and
        /// Initialize skips analytics and filtering.
        /// </summary>
        private HugeWorkoutCollection _workoutCollection;
        private readonly IWorkoutsService _workoutsService;
        private Dictionary<GroupType, List<string>> _filters;
        private WorkoutFilterBehaviour _filterBehaviour;
        private List<TrainerModel> _trainerList = new();
        private readonly string _collectionId;
        private L3ScreenType _screenType;

        protected HugeWorkoutCollection WorkoutCollection
        {
            get => _workoutCollection;
            private set => _workoutCollection = value;
        }

        public int FiltersCount
        {
            set => _filtersCount = value;
        }

        public SmartObservableCollection<PredefinedRoutineViewModel> Items
        {
            set => _items = value;
        }

        public bool IsClearAllVisible
        {
            get => _filtersCount > 0;
        }

        public ICommand ClearAllCommand
        {
            get;
        }

        public ICommand FilterCommand
        {
            get;
        }

        public ICommand SelectWorkoutCommand
        {
            get;
        }

        /// <summary>
        /// The Workouts screen type shows the nav_new string; any other type, including Programs,
        /// shows WORKOUTS_TITLE.
        /// </summary>
        public string PageTitle
        {
            get => _screenType == L3ScreenType.Workouts
                ? AppLanguage.Instance.GetValue("nav_new")
                : AppLanguage.Instance.GetValue("WORKOUTS_TITLE");
        }

        public string HeaderText
        {
            get => _screenType == L3ScreenType.Workouts
                ? AppLanguage.Instance.GetValue("LANDINGPAGE_PAGETITLE_NEW")
                : AppLanguage.Instance.GetValue("Workouts_mainpage_tab1");
        }

        public string WorkoutCategory
        {
            set => _workoutCategory = value;
        }

        public WorkoutsViewModel()
        {
            ClearAllCommand = new Command(ClearAllHandler);
            FilterCommand = new Command(FilterHandler);
            SelectWorkoutCommand = new Command<PredefinedRoutineViewModel>(SelectWorkoutHandler);
        }

        /// <summary>
        /// Being async void, the caller does not wait for it. The collection is fetched before the
        /// first-appearance check, so the first Initialize already sees it.
        /// </summary>
        public override async void PageAppearing()
        {
            base.PageAppearing();

            // The load is retried on every appearance for as long as the service returns null.
            if (_workoutCollection == null)
            {
                await Task.Delay(100);

                await LoadLanguageInfo(null);

                _workoutCollection = await new L3Service().GetAllWorkoutsIfAvailable(checkCollectionTrainer: true);
            }
            
            if (_firstAppearing)
            {
                Initialize();

                _firstAppearing = false;
            }

            // Runs on every appearance, after any first-time setup.
            AdjustApplyHomeExitPopup();
        }

        private void Initialize()
        {
            // The screen type and saved filters are set only when the Type parameter is present;
            // otherwise _filters stays null and ApplyFilters falls back to an empty dictionary.
            if (Parameters.ContainsKey(WorkoutsParameterKeys.Type) == true)
            {
                string value = Parameters[WorkoutsParameterKeys.Type].ToString();

                // Only the exact text "Prog" selects Programs; any other value, such as "prog",
                // selects Workouts.
                _screenType = value switch
                {
                    "Prog" => L3ScreenType.Programs,
                    _ => L3ScreenType.Workouts,
                };

                _filters = UserInterestManager.GetHomeL3Filters();
            }

            // The list id is cast to int, so this parameter must hold a boxed int.
            if (Parameters.ContainsKey(ListConstants.ListIdKey) == true)
            {
                ParentViewModel.LoadMagazineInfo((int)Parameters[ListConstants.ListIdKey]);
            }

            // Any exception while the lists are built is logged and swallowed, and _items keeps
            // whatever it holds at that point.
            try
            {
                _items = new SmartObservableCollection<PredefinedRoutineViewModel>();

                // Without a collection, no analytics event is sent and the lists stay empty.
                if (_workoutCollection != null)
                {
                    TrainerManager.CheckCollectionTrainers(collections: null, analytics: true, workouts: _workoutCollection.Workouts);

                    WorkoutsAnalyticsUtility.WorkoutsNav(this, AppLanguage.Instance.GetValue(_screenType == L3ScreenType.Workouts
                    ? "nav_new" : "nav_Prog"), category: _workoutCollection.RoutineGroupName);

                    ApplyFilters();
                }

                // True when at least one filter group has at least one value; null or empty groups
                // do not count.
                bool canShowNoFilterResult = _filters != null && _filters.Any(x => x.Value?.Any() ?? false);
                CheckShowNoFilterResult(canShowNoFilterResult);
            }
            catch (Exception ex)
            {
                Log.LogError("WorkoutsViewModel.PageAppearing", ex);
            }
        }

        /// <summary>
        /// Sends the filter-button analytics for the current mode, then opens the landing page on
        /// its new-filter screen.
        /// </summary>
        private void FilterHandler()
        {
            if (_screenType == L3ScreenType.Programs)
            {
                // With no collection loaded the category is null.
                WorkoutsAnalyticsUtility.WorkoutsNav(this, AppLanguage.Instance.GetValue("nav_progfilter"), _workoutCollection?.RoutineGroupName);
            }
            else
            {
                WorkoutsAnalyticsUtility.WorkoutsNav(this, AppLanguage.Instance.GetValue("nav_newfilter"), category: "new");
            }

            Dictionary<string, dynamic> parameters = new Dictionary<string, dynamic>
            {
                { LandingPageData.KeyScreenType, LandingPageData.ScreenNewFilter }
            };

            NavigateDL.To(LandingPageData.Identifier, parameters, null);
        }

        /// <summary>
        /// Sends the tile analytics and list redirect tracking, sends the redirect CTA event when
        /// asked to, then opens the L3 page for the chosen routine.
        /// </summary>
        private void SelectWorkoutHandler(PredefinedRoutineViewModel routineViewModel)
        {
            if (_screenType == L3ScreenType.Programs)
            {
                WorkoutsAnalyticsUtility.WorkoutsNav(this, AppLanguage.Instance.GetValue("nav_progtiles"), _workoutCollection.RoutineGroupName);
            }
            else
            {
                WorkoutsAnalyticsUtility.WorkoutsNav(this, AppLanguage.Instance.GetValue("nav_newtiles"), category: "new");
            }

            // index stays 0 when the first section is missing or nothing in it matches.
            int index = 0;
            var items = ParentViewModel.SectionedItems.FirstOrDefault()?.ToList();
            if (items != null)
                for (int i = 0; i < items.Count; i++)
                {
                    // Interaction models are skipped; a grid tile matches when its redirect
                    // targets RoutineData carrying the selected routine's MasterRoutineId.
                    var isM = items[i] is WorkoutsInteractionModel;
                    if (isM is false)
                    {
                        if (items[i] is T_GRID_SINGLE_ITEM_4x4_VERT_RAW m && m.RedirectAction is AppRedirectModel model)
                        {
                            if (model.Id is RoutineData.Identifier && 
                                model.Data.Any(d => d is RoutineData data && data.RoutineId == routineViewModel.MasterRoutineId))
                            {
                                index = ParentViewModel.SectionedItems.FirstOrDefault()?.Count(d => d is WorkoutsInteractionModel) ?? 0 + i ;
                                break;
                            }
                        }
                    }
                }
            
            // The category is the collection's group name in Programs mode and "new" otherwise.
            WorkoutsAnalyticsUtility.TrackWorkoutTileCta(
                this,
                routineViewModel,
                _screenType == L3ScreenType.Programs ? _workoutCollection.RoutineGroupName : "new",
                index);

            ListService.TrackListRedirectL1Component(ParentViewModel.ListId, index, couldVerifyUnlock: false, trackRedirectCTA: false);
            
            // The CTA event needs a Redirect parameter that holds true.
            bool canTrackListRedirectEvent = Parameters.ContainsKey(ParameterKeys.Redirect) && (bool)Parameters[ParameterKeys.Redirect] is true;
            if (canTrackListRedirectEvent) ListService.TrackListRedirectCTA(ParentViewModel.ListId, ParentViewModel.Calledfrom);
            
            // The routine view model itself is passed under the "model" key, together with its
            // collection id.
            NavigateDL.To(
                L3Page.Identifier,
                new Dictionary<string, dynamic>
                {
                    { L3Page.Id, routineViewModel.WorkoutCollectionId },
                    { "model", routineViewModel }
                },
                null);
        }

        /// <summary>
        /// Resets the count first, so IsClearAllVisible reads false; the cleared dictionary is used
        /// only for this pass, and _filters is not reassigned here.
        /// </summary>
        private void ClearAllHandler()
        {
            FiltersCount = 0;
            ApplyFilters(filters: WorkoutsFilterHelper.ClearAllSoftFilters(_filters));
        }

        /// <summary>
        /// With no argument, it uses _filters, or an empty dictionary that leaves every L3Filter
        /// list empty.
        /// </summary>
        private void ApplyFilters(Dictionary<GroupType, List<string>> filters = null)
        {
            if (filters is null)
            {
                filters = _filters ?? new Dictionary<GroupType, List<string>>();
            }

            // Cleared before refilling, so repeated calls do not append duplicates.
            _items?.Clear();

            // A new behaviour is made on each call, and its result replaces Parameters entirely.
            _filterBehaviour = new WorkoutFilterBehaviour();
            Parameters = _filterBehaviour.Filter(this, filters);

            L3Filter filter = new L3Filter();

            // Each L3Filter list gathers the values of its own group; groups missing from the
            // dictionary give empty lists.
            filter.Equipment = filters.Where(x => x.Key == GroupType.Equipment).SelectMany(x => x.Value).ToList();
            // Durations are parsed as ints, so ["10","20"] gives [10, 20]; a non-numeric entry
            // throws FormatException, which is caught only when this runs from Initialize.
            filter.Length = filters.Where(x => x.Key == GroupType.TotalDuration).SelectMany(x => x.Value.Select(y => int.Parse(y))).ToList();
            // Each Level value is JSON for a DifficultyRange, and only its MinDifficulty is kept.
            filter.Intensity = filters.Where(x => x.Key == GroupType.Level).SelectMany(x => x.Value.Select(y => JsonSerializer.Deserialize<DifficultyRange>(y).MinDifficulty)).ToList();
            filter.MusicType = filters.Where(x => x.Key == GroupType.Category).SelectMany(x => x.Value).ToList();
            filter.BodyArea = filters.Where(x => x.Key == GroupType.FocusArea).SelectMany(x => x.Value).ToList();
            filter.Trainers = filters.Where(x => x.Key == GroupType.Trainer).SelectMany(x => x.Value).ToList();
            // ClassType and Format values are merged into one Benefits list.
            filter.Benefits = filters
                .Where(x => x.Key == GroupType.ClassType || x.Key == GroupType.Format)
                .SelectMany(x => x.Value).ToList();

            // _items always receives every routine (none while no collection is loaded); only Items
            // is narrowed by filter.Apply.
            foreach (PredefinedRoutine routine in _workoutCollection?.Routines ?? [])
            {
                _items?.Add(new PredefinedRoutineViewModel(routine));
            }

            // Filtering runs over the full _items set, and Items receives a new collection on each
            // call.
            Items = new SmartObservableCollection<PredefinedRoutineViewModel>(_items.Where(filter.Apply));

            // Conditional 'START' CTA text
            if (TrainerManager.FreemiumEnabled && _filters != null)
            {
                // Fills the CTA text for every loaded routine, whether filtered out or not, but
                // only where CtaSkin is blank; this needs freemium enabled and saved filters
                // present.
                foreach (PredefinedRoutineViewModel routineVM in _items)
                {
                    if (string.IsNullOrWhiteSpace(routineVM.CtaSkin) == false)
                    {
                        continue;
                    }

                    routineVM.CtaSkin = AppLanguage.Instance.GetValue(ContreeString.WORKOUTS_START_CTA_TEXT);
                }
            }

            // The count passed is that of all loaded routines in _items, not of the filtered
            // Items.
            SetHeaderText(_screenType == L3ScreenType.Programs ? _collectionId : "new", _items.Count);
        }
    }
}
