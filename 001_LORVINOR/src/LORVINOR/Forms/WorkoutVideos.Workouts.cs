/*
 * Backs the tutorial videos list. On initialising, WorkoutVideosViewModel loads tutorials from the
 * PFX service, wraps each one in a WorkoutVideoItemViewModel and shows them all; its search and
 * clear commands are built on first use. An item view model turns its tutorial into the video
 * model the player takes, and VideoPlayerPage shows one in a full-screen workout page. A tag view
 * model reads an attribute's name, and a navigation helper builds a page only when it is pushed.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Utilities;
using Serilog;

namespace LORVINOR.Forms
{
    public partial class WorkoutVideosViewModel
    {
        /// <summary>
        /// One logger shared by every instance; LogCritical writes a fatal Serilog entry tagged
        /// with the category.
        /// </summary>
        static readonly WorkoutVideosLog _log = new();
        ICommand _searchCommand;
        ICommand _clearCommand;

        public WorkoutVideosViewModel()
        {
            // Subscribes the view model to its own property changes for its whole lifetime,
            // including the changes LoadDataAsync makes.
            PropertyChanged += PropertyChangedHandler;
        }

        /// <summary>
        /// Each command is made on first read and the same instance is returned afterwards.
        /// </summary>
        public ICommand SearchCommand => _searchCommand ??= new Command(SearchHandler);

        public ICommand ClearCommand => _clearCommand ??= new Command(ClearCommandHandler);

        protected override Task Initialize() => LoadDataAsync();

        /// <summary>
        /// The tutorials of the exercises from the backend, all shown until a search narrows them.
        /// </summary>
        protected async Task LoadDataAsync()
        {
            // DetermineListState runs twice: once with no videos while the fetch is pending, and
            // once after the list is set.
            FilteredVideos = null;
            DetermineListState();
            var response = await BradeNor.DependencyContainer.Resolve<IPFX>().GetTutorials();
            // A response without a value marks the fetch as failed. A null list becomes an empty
            // collection, so AllVideos is set to a collection even on failure.
            ErrorOnLastFetch = !response.HasValue;
            AllVideos = new SmartObservableCollection<WorkoutVideoItemViewModel>((response.Response ?? []).Select(v => new WorkoutVideoItemViewModel(v)));
            // Until something else replaces it, the filtered list is the same collection object as
            // the full list.
            FilteredVideos = AllVideos;
            DetermineListState();
        }

        protected void ClearSearchText() => ClearCommandHandler();

        /// <summary>
        /// Leaving the search keeps what it found.
        /// </summary>
        protected virtual void CloseSearch()
        {
        }

        sealed class WorkoutVideosLog
        {
            public void LogCritical(string message, string category) => Log.Fatal("{Category}: {Message}", category, message);
        }
    }

    public partial class WorkoutVideoItemViewModel
    {
        /// <summary>
        /// Resolved once for each item at construction, by both constructors.
        /// </summary>
        readonly IPFX _pfxService = BradeNor.DependencyContainer.Resolve<IPFX>();
        bool _isLoading;
        string _name;

        public WorkoutVideoItemViewModel()
        {
        }

        /// <summary>
        /// A tutorial of the list.
        /// </summary>
        public WorkoutVideoItemViewModel(ExerciseVideo video)
        {
            _id = video.ExerciseVideoId;
            _name = video.Name;
            _videoURL = video.VideoUrl;
            _thumbnailURL = video.ThumbnailUrl;
            InitData(video);
        }

        public string Name => _name;

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        /// <summary>
        /// The tutorial's video as the player takes it.
        /// </summary>
        public IWorkoutVideoItem VideoModel => new WorkoutVideoItem
        {
            ID = _id, Name = _name, VideoUrl = _videoURL, ThumbnailURL = _thumbnailURL, TrackingScreenName = "tutorials"
        };

        void NotifyPropertyChanged(string propertyName) => OnPropertyChanged(propertyName);

        /// <summary>
        /// The item turns into its name wherever it is converted to text.
        /// </summary>
        public override string ToString() => _name;
    }

    public partial class WorkoutVideoTagViewModel
    {
        /// <summary>
        /// The attribute must not be null, because its CategoryType is read right away.
        /// </summary>
        public WorkoutVideoTagViewModel(ExerciseVideoAttribute attribute)
        {
            _attribute = attribute;
            CategoryType = attribute.CategoryType;
        }

        public string Name => _attribute?.AttrTypeName;
    }

    /// <summary>
    /// A full-screen player of a video of the library.
    /// </summary>
    public class VideoPlayerPage(IWorkoutVideoItem video) : FullscreenWorkoutPage(new FSWorkoutViewModel(video, null))
    {
    }

    /// <summary>
    /// This overload is chosen when a lambda that returns a Page is passed; the lambda runs on the
    /// calling thread at the moment of the push.
    /// </summary>
    public static class NavigationExtensions
    {
        /// <summary>
        /// Makes the page only now, and pushes it.
        /// </summary>
        public static Task PushAsync(this INavigation navigation, Func<Page> page) => navigation.PushAsync(page());
    }
}

