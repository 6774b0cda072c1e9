using BradeNor;
using BradeNor.Workouts;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using Microsoft.Extensions.DependencyInjection;

namespace LORVINOR.Forms.DX
{
    /// <summary>
    /// The tabs of the workouts screen the dashboard opens.
    /// </summary>
    public enum DXWorkoutPlanTabType
    {
        All
    }

    /// <summary>
    /// The workouts screen: the library's workouts of the tab picked; a workout opens its details.
    /// </summary>
    public partial class DXWorkoutsViewModel : ViewModelBase
    {
        readonly IWorkoutsService _workoutsService;
        List<PredefinedRoutineViewModel> _workouts = [];

        public DXWorkoutsViewModel(IWorkoutsService workoutsService)
        {
            _workoutsService = workoutsService;
        }

        public DXWorkoutPlanTabType Tab { get; private set; }

        public List<PredefinedRoutineViewModel> Workouts
        {
            get => _workouts;
            private set => SetProperty(ref _workouts, value);
        }

        /// <summary>
        /// Shows the tab's workouts; the position is where on the dashboard the member came from.
        /// </summary>
        public void SelectedTab(DXWorkoutPlanTabType tab, int positionOnScreen = 0)
        {
            Tab = tab;
            Analytics.LogEvent("workouts_tab", ("tab", tab.ToString()), ("position", positionOnScreen + 1));
            _ = LoadAsync();
        }

        async Task LoadAsync()
        {
            var workouts = await _workoutsService.GetAllWorkouts(false);
            Workouts = workouts.AllRoutines.Select(r => new PredefinedRoutineViewModel(r)).ToList();
        }
    }

    /// <summary>
    /// Makes the app's objects, with the services they take.
    /// </summary>
    public static class Create
    {
        public static T New<T>() => ActivatorUtilities.GetServiceOrCreateInstance<T>(MauiProgram.Services);
    }
}
