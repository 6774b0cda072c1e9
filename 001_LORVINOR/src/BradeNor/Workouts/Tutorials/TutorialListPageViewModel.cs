/*
 * Extends the workout videos view model for the tutorials list with offline handling, search
 * analytics, a no-results placeholder and a count text. Opening a tutorial is throttled and logs
 * search analytics. It then drops search focus and pushes a video player page for the chosen item.
 */
using LORVINOR.Forms;
using LORVINOR.Models;
using LORVINOR.Services;
using LORVINOR.Utilities;
using System.Text.Json;

namespace BradeNor.Workouts.Tutorials
{
    public partial class TutorialListPageViewModel : WorkoutVideosViewModel
    {
        public bool IsRefreshing { get; set; }
        public bool IsSearchFocused { get; set; }
        public string TutorialsCountText { get; set; }

        public async void HandleOfflineStateChanged()
        {
            if (NetworkUtility.IsConnectedToNetwork)
            {
                // If network is restored while page is showing, then reload to show data.
                await LoadDataAsync();
            }
            else
            {
                // Cached in-progress records are cleared before the list switches to the
                // not-connected state.
                await ClearCachedInProgressRecords();
                VideosListState = ListViewState.NotConnected;
            }
        }

        private void ClearSearchHandler() => ClearSearchText();

        private async void OpenTutorial(object item)
        {
            // Proceeds only when IsTimeout reports true and then arms a new timeout, so taps
            // arriving before it reports true again are dropped.
            if (!DeviceActions.IsTimeout())
                return;
            DeviceActions.SetTimeout();

            TrackActivateSearchEvent();

            await TrackEvent();

            DeactivateSearch();

            // The item must be a WorkoutVideoItemViewModel; its VideoModel is handed to the new
            // player page.
            await Navigation.PushAsync(() => new VideoPlayerPage((item as WorkoutVideoItemViewModel).VideoModel));
        }

        private void DeactivateSearch()
        {
            IsSearchFocused = false;
            // Only on Android does deactivating search also dismiss an open alert.
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                UserDialogs.DismissAlert();
            }
        }

        protected override void UpdateFilteredList()
        {
            base.UpdateFilteredList();

            // A non-empty search with no matches gets a single NoResultsViewModel row instead of
            // an empty list.
            if (!string.IsNullOrEmpty(SearchText) && FilteredVideos.Count == 0)
            {
                FilteredVideos.Add(NoResultsViewModel.OnSearch());
            }

            // The placeholder is excluded from the count, so a search with no matches yields the
            // text for 0, not 1.
            TutorialsCountText = TutorialsCountTextHelper.GetCountText(FilteredVideos.Count(q => q is not NoResultsViewModel));
        }

        public void ClearFilteredList()
        {
            FilteredVideos.Clear();
        }

        private void TrackActivateSearchEvent()
        {
            // The action becomes Resume rather than Activate when the last completed search was
            // empty; SearchCompletedIsEmpty is reset to false either way.
            var action = SearchAction.Activate.ToString();
            SearchCompletedIsEmpty = false;

            if (WorkoutAnalyticsHelper.HasLastSearchCompletedEmpty)
                action = SearchAction.Resume.ToString();

            TrackSearchEvent(action);
        }

        private void TrackSearchEvent(string searchAction)
        {
            // Every search event is recorded for the workout tutorials page as a search bar click.
            TrackUserEvent(new SearchEvent(PageName.WorkoutTutorials, SearchInputType.BarClick, searchAction: searchAction));
        }
    }
}
