using LORVINOR.Core;
using BradeNor.Media.Views;

namespace LORVINOR.Forms
{
    public partial class FSWorkoutViewModel
    {
        readonly Action _onCompleted;

        /// <summary>
        /// The workout's video full screen; leaving it ends the workout.
        /// </summary>
        public FSWorkoutViewModel(IWorkoutVideoItem workout, Action onCompleted)
        {
            _onCompleted = onCompleted;
            _accountManager = new AccountManager(BradeNor.DependencyContainer.Resolve<IUserManager>());
            properties = new AnalyticsProperties { ["screen"] = workout.TrackingScreenName };
            Id = workout.ID;
            VideoName = workout.Name;
            TrainerName = workout.TrainerName;
            ThumbnailURL = workout.ThumbnailURL;
            Format = workout.Format;
            ContentType = workout.ContentType;
            VideoSource = MediaSource.FromUri(workout.VideoUrl, workout.Name);
        }

        /// <summary>
        /// The page that shows the video: when it is left, the workout ends.
        /// </summary>
        public void Attach(Page page)
        {
            _page = page;
            page.Disappearing += Page_Disappearing;
        }
    }

    /// <summary>
    /// The account of the member watching.
    /// </summary>
    public class AccountManager(IUserManager userManager)
    {
        public string UserId => userManager.UserId;
    }

    /// <summary>
    /// A video shown full screen: its name, trainer and picture, and the kind of video for analytics.
    /// </summary>
    public class FullscreenVideoViewModel : ViewModelBase
    {
        bool _isLoading;

        public virtual string VideoName { get; set; }

        public virtual string TrainerName { get; set; }

        public virtual string ThumbnailURL { get; set; }

        public MediaSource VideoSource { get; protected set; }

        /// <summary>
        /// The kind of video, as analytics names it.
        /// </summary>
        public string Type { get; set; } = AnalyticsPropertyValues.Workout;

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }
    }

    public static class AnalyticsPropertyValues
    {
        public const string Workout = "workout";
        public const string VirtualTour = "virtual_tour";
    }
}
