/*
 * Coordinates the tabbed activity list: one ActivityLogListItemViewModel per WorkoutPlaceTab, kept
 * in the order of _workoutPlaceTabs. GetAllActivities loads the sport list and wraps each enabled
 * sport in a row view model whose save callback is ShowToast. It also gives every tab the same
 * calorie-factor range. FilterActivities runs the shared list through the per-tab filter with the
 * current search text, replaces each tab's items and then scrolls every tab to the top. SearchText
 * and CurrentTab fan out to every tab. TabItems must be assigned before these setters, loading or
 * filtering are used, since they all walk _tabItems.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using System.ComponentModel;
using System.Windows.Input;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using BradeNor;
using Log = PFForms.Helpers.Log;
using LORVINOR.Models;

namespace LORVINOR.Forms
{
    public partial class ActivityLogListViewModel : ViewModelBase
    {
        public IEnumerable<ActivityLogListItemViewModel> CarouselItems
        {
            get;
        }

        public ActivityLogListItemViewModel CurrentItem
        {
            get;
        }

        public Command ClearCommand
        {
            get;
        }

        public Command ActivityHistoryCommand
        {
            get;
        }

        public Command<int> SelectTabCommand
        {
            get;
        }

        /// <summary>
        /// async void handler: navigation to the log history happens only when connected and not in
        /// preview, mirroring the quick-add guard.
        /// </summary>
        private async void ActivityHistoryCommandHandler()
        {
            if (!_pfxService.IsAppConnected || _previewModeService.IsPreview) return;
            await PageNavigation.PushAsync<ActivityLogView>();
        }


        /// <summary>
        /// Any property change on the observed object triggers a full re-filter, whichever property
        /// changed.
        /// </summary>
        private void PropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            FilterActivities();
        }

        /// <summary>
        /// Quick-add and saved-activity toasts get a Dismiss button; every other ToastType keeps
        /// the Custom style. Duration and name are stored on CallToActionScreen before
        /// BuildAndPresent is awaited.
        /// </summary>
        public async void ShowToast(int duration, string name)
        {
            CTAButtonStyle ctaButtonStyle = CTAButtonStyle.Custom;
            if (ToastType is CallToActionScreen.QuickAddSuccessCta or CallToActionScreen.ActivitySuccessfulySavedCta)
            {
                ctaButtonStyle = CTAButtonStyle.Dismiss;
            }

            CallToActionScreen.ActivityDuration = duration;
            CallToActionScreen.ActivityName = name;
            await CallToActionScreen.BuildAndPresent(ToastType, ctaButtonStyle);
        }

        private Dictionary<WorkoutPlaceTab, ActivityLogListItemViewModel> _tabItems;
        public Dictionary<WorkoutPlaceTab, ActivityLogListItemViewModel> TabItems
        {
            set
            {
                // Tabs are sorted by their position in _workoutPlaceTabs, and tabs not in that
                // list get index 0. For tabs [A,B,C] and input order C,X,A, X and A both sort as 0
                // and keep input order (OrderBy is stable), giving X, A, C.
                _tabItems = value
                    .OrderBy(x =>
                    {
                        int index;
                        index = _workoutPlaceTabs.IndexOf(x.Key);
                        return index < 0 ? 0 : index;
                    })
                    .ToDictionary(x => x.Key, x => x.Value);
            }
        }

        private string _searchText;
        public string SearchText
        {
            set
            {
                _searchText = value;
                // Assumes TabItems was already set; each tab filters its own list with the same
                // text.
                foreach (var tabItem in _tabItems.Values)
                {
                    tabItem.SearchText = value;
                }
            }
        }

        private bool _toastInputTransparent;
        public bool ToastInputTransparent
        {
            set
            {
                _toastInputTransparent = value;
            }
        }

        private WorkoutPlaceTab _currentTab;
        public WorkoutPlaceTab CurrentTab
        {
            set
            {
                _currentTab = value;
                // Every tab learns the current tab, not just the selected one.
                foreach (var tabItem in _tabItems.Values)
                {
                    tabItem.CurrentTab = value;
                }
            }
        }

        /// <summary>
        /// Exposes the enum's underlying integer value of the current tab.
        /// </summary>
        public int CurrentTabIndex => (int)_currentTab;

        private SmartObservableCollection<ActivityListItemViewModel> _allActivities;

        private int _activityDuration;
        public int ActivityDuration
        {
            set
            {
                _activityDuration = value;
            }
        }

        private string _activityName;
        public string ActivityName
        {
            set
            {
                _activityName = value;
            }
        }

        private readonly List<WorkoutPlaceTab> _workoutPlaceTabs;
        private readonly IPFX _pfxService;
        private readonly IDialogService _dialogService;
        private readonly IPreviewModeService _previewModeService;
        private readonly double _weightInKilosForCalories;

        /// <summary>
        /// True once any search text is present, e.g. "r" shows the clear button and "" or null
        /// hides it.
        /// </summary>
        public bool IsClearVisible
        {
            get { return !string.IsNullOrEmpty(_searchText); }
        }

        public override void PageAppearing()
        {
            base.PageAppearing();
        }

        /// <summary>
        /// Any exception is logged and mapped to Failure, so callers only ever see a ListViewState.
        /// </summary>
        private async Task<ListViewState> GetAllActivities()
        {
            try
            {
                var data = await _pfxService.GetSportListAsync();

                if (data.Code != PFXConstants.SUCCESS_CODE || data.Data == null)
                {
                    Log.Warning("Message: {message}, Error: {error}, DebugMessage: {debugMessage}", nameof(_pfxService.GetSportListAsync), data.Message, data.Error, data.DebugMessage);
                    return ListViewState.Failure;
                }
                // Disabled sports are dropped. Each row starts with an empty places list and the
                // member's weight, and reports successful quick adds through ShowToast.
                var activityVMs = data.Data.Where(s => s.Disabled == false).Select(s => new ActivityListItemViewModel(s, new List<WorkoutPlace>())
                {
                    WeightInKilosForCalories = _weightInKilosForCalories,
                    ActivitySaveCallback = ShowToast
                });
                _allActivities = new SmartObservableCollection<ActivityListItemViewModel>(activityVMs);
                // Min and Max run over all returned sports, disabled ones included. An empty list
                // makes Min throw, which the catch turns into Failure.
                double min = data.Data.Min(x => x.CaloriesPerHourFactor);
                double max = data.Data.Max(x => x.CaloriesPerHourFactor);
                // Keeps the range non-zero: if every sport has factor 5.0, min stays 5.0 and max
                // becomes 6.0.
                if (min == max) max += 1;

                // Every tab receives the same bounds, so calorie scales stay comparable across
                // tabs.
                for (int i = 0; i < _tabItems.Count; i++)
                    _tabItems.Values.ElementAt(i).Min = min;
                for (int i = 0; i < _tabItems.Count; i++)
                    _tabItems.Values.ElementAt(i).Max = max;

                return ListViewState.Success;
            }
            catch (System.Exception ex)
            {
                Log.Fatal(ex, "Get all activities failed");
                return ListViewState.Failure;
            }
        }

        private void FilterActivities()
        {
            // Filtering before the first successful load is a no-op.
            if (_allActivities is null) return;

            FilterPipelineStatus filterInput = new()
            {
                SportsWithPlace = _allActivities,
                SearchText = _searchText,
            };

            // Each listed tab needs an entry in _tabItems; the indexer throws KeyNotFoundException
            // for a tab with none.
            foreach (var workoutPlaceTab in _workoutPlaceTabs)
            {
                var filteredActivities = Suppliers.Workouts.GetFilteredActivitiesForTab(
                    workoutPlaceTab,
                    filterInput
                );

                UpdateTabItemData(_tabItems[workoutPlaceTab], filteredActivities, ListViewState.Success);
            }

            // Runs after all tabs are refreshed so each list restarts at the top for the new
            // results.
            ScrollTabsToTheTop();
        }

        private void ScrollTabsToTheTop()
        {
            foreach (var tabItem in _tabItems.Values)
            {
                // The list content is hidden while its status view shows success, and ToTheTop
                // requests the scroll.
                tabItem.TabListViewVisibility = LVVisibility.HideVision;

                tabItem.StatusListViewVisibility = LVVisibility.ShowSuccess;

                tabItem.ToTheTop = true;
            }
        }

        /// <summary>
        /// Clears every tab and shows the same status, e.g. Failure puts the no-connection view on
        /// all tabs.
        /// </summary>
        private void UpdateTabsData(ListViewState state)
        {
            foreach (var tabItem in _tabItems.Values)
            {
                UpdateTabItemData(tabItem, new List<ActivityListItemViewModel>(), state);
            }
        }
        
        /// <summary>
        /// The list is hidden before ReplaceRange so the swap happens out of view. The state then
        /// picks the status view: None shows the empty view, Failure the no-connection view and
        /// anything else the success view.
        /// </summary>
        private void UpdateTabItemData(ActivityLogListItemViewModel tabItem, IEnumerable<ActivityListItemViewModel> activities, ListViewState state)
        {
            tabItem.TabListViewVisibility = LVVisibility.HideList;
            tabItem.Items.ReplaceRange(activities);

            if (state == ListViewState.None)
            {
                tabItem.StatusListViewVisibility = LVVisibility.ShowNone;
            }
            else if (state == ListViewState.Failure)
            {
                tabItem.StatusListViewVisibility = LVVisibility.ShowNoConnection;
            }
            else
            {
                tabItem.StatusListViewVisibility = LVVisibility.ShowSuccess;
            }
        }
    }
}
