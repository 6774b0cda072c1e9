using BradeNor;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Models;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    /// <summary>
    /// The dashboard's workouts: the tiles of the workouts picked for the member (the first few of them
    /// show), under the section's title, with the analytics of its taps.
    /// </summary>
    public partial class DXWorkoutsSectionViewModelBase
    {
        protected DXWorkoutsSectionViewModelBase()
        {
            UserManager = DependencyContainer.Resolve<IUserManager>();
            Workouts = _workouts = new SmartObservableCollection<DXWorkoutViewModel>();
            _workouts.CollectionChanged += (_, _) =>
            {
                OnPropertyChanged(nameof(TopWorkouts));
                OnPropertyChanged(nameof(Visibility));
            };
            TrackingScreenName = Constant.TrackingScreenHome;
        }

        /// <summary>
        /// The tiles the dashboard shows: the first of the workouts.
        /// </summary>
        public List<DXWorkoutViewModel> TopWorkouts => Workouts.Take(IWorkoutsService.MAX_WORKOUT_COUNT_ON_DASHBOARD).ToList();

        /// <summary>
        /// The section shows while it has tiles.
        /// </summary>
        public bool Visibility => TopWorkouts.Count > 0;

        public virtual string LastPickedTrainingTypeTitle => BradeNor.Resources.Strings.WorkoutsForYou;

        protected string GetWorkoutSectionTitle() => LastPickedTrainingTypeTitle;

        /// <summary>
        /// The workouts picked for the member take the tiles' place; Show All opens them once there are any.
        /// </summary>
        protected void RecommendedWorkoutsLoaded(List<PredefinedRoutine> routines, bool canUseCache) =>
            MainThread.BeginInvokeOnMainThread(() =>
            {
                Workouts.Clear();
                UpdateWorkouts(routines);
                IsShowAllButtonEnabled = Workouts.Count > 0;
                OnPropertyChanged(nameof(IsShowAllButtonEnabled));
            });

        protected void UpdateWorkouts(List<PredefinedRoutine> routines)
        {
            if (routines is not null)
                Workouts.AddRange(routines.Select(r => new DXWorkoutViewModel(r)));
        }

        protected void TrackShowAllGA(string sectionTitle) =>
            Analytics.LogEvent("dashboard_workouts_show_all", ("section", sectionTitle), ("screen", TrackingScreenName));

        /// <summary>
        /// The position is the tile's place on the screen as the member counts it (from 1).
        /// </summary>
        protected void TrackSelectWorkoutGa(DXWorkoutViewModel workout, int position, string sectionTitle) =>
            Analytics.LogEvent("dashboard_workout_select", ("workout_id", workout?.Id), ("position", position), ("section", sectionTitle),
                ("screen", TrackingScreenName));
    }
}
