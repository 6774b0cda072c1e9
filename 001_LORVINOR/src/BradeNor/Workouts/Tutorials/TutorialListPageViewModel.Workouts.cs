using System.Globalization;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Models;

namespace BradeNor.Workouts.Tutorials
{
    public partial class TutorialListPageViewModel
    {
        ICommand _openTutorialCommand;

        /// <summary>
        /// Each time the shown tutorials change (a load, a search, a clear), their count follows.
        /// </summary>
        public TutorialListPageViewModel()
        {
            PropertyChanged += (_, e) =>
            {
                if (e.PropertyName != nameof(FilteredVideos) || FilteredVideos is null)
                    return;
                UpdateFilteredList();
                OnPropertyChanged(nameof(TutorialsCountText));
            };
        }

        /// <summary>
        /// Opens the tapped tutorial's video.
        /// </summary>
        public ICommand OpenTutorialCommand => _openTutorialCommand ??= new Command<WorkoutVideoItemViewModel>(item =>
        {
            if (item is not null and not NoResultsViewModel)
                OpenTutorial(item);
        });

        public bool SearchCompletedIsEmpty { get; set; }

        protected override void CloseSearch() => DeactivateSearch();

        /// <summary>
        /// The in-progress video the member would resume is forgotten while offline.
        /// </summary>
        Task ClearCachedInProgressRecords()
        {
            AppManager.Instance.UserSettings.WorkoutVideoIdToResume = null;
            return Task.CompletedTask;
        }

        Task TrackEvent()
        {
            Analytics.TrackEvent("tutorial_opened", new() { ["search"] = SearchText });
            return Task.CompletedTask;
        }

        void TrackUserEvent(SearchEvent searchEvent)
        {
            WorkoutAnalyticsHelper.HasLastSearchCompletedEmpty = SearchCompletedIsEmpty;
            Analytics.TrackEvent("search", new() { ["page"] = searchEvent.Page.ToString(), ["input"] = searchEvent.InputType.ToString(), ["action"] = searchEvent.SearchAction });
        }
    }

    /// <summary>
    /// The row the tutorials show when a search found none.
    /// </summary>
    public class NoResultsViewModel : WorkoutVideoItemViewModel
    {
        public static NoResultsViewModel OnSearch() => new();

        public override string ToString() => Resources.Strings.TutorialsNoResults;
    }

    public static class TutorialsCountTextHelper
    {
        public static string GetCountText(int count) => string.Format(CultureInfo.CurrentCulture, Resources.Strings.TutorialsCountText, count);
    }

    public enum SearchAction
    {
        Activate,
        Resume
    }

    public enum PageName
    {
        WorkoutTutorials
    }

    public enum SearchInputType
    {
        BarClick
    }

    public record SearchEvent(PageName Page, SearchInputType InputType, string searchAction)
    {
        public string SearchAction { get; } = searchAction;
    }

    public static class WorkoutAnalyticsHelper
    {
        public static bool HasLastSearchCompletedEmpty { get; set; }
    }

    /// <summary>
    /// The network as the tutorials see it.
    /// </summary>
    public static class NetworkUtility
    {
        public static bool IsConnectedToNetwork => Connectivity.Current.NetworkAccess == NetworkAccess.Internet;
    }

    /// <summary>
    /// Taps that come too close after one another open nothing twice.
    /// </summary>
    public static class DeviceActions
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(1);
        static DateTime s_last;

        public static bool IsTimeout() => DateTime.UtcNow - s_last >= Timeout;

        public static void SetTimeout() => s_last = DateTime.UtcNow;
    }

    public static class UserDialogs
    {
        /// <summary>
        /// Closes the alert over the page, if one shows.
        /// </summary>
        public static void DismissAlert() => _ = Shell.Current?.Navigation.ModalStack.Count > 0 ? Shell.Current.Navigation.PopModalAsync() : Task.CompletedTask;
    }
}
