using BradeNor;
using LORVINOR.Core;
using LORVINOR.Forms.Upgrade;
using PF.Models.DTO.PFX;
using BradeNor.Workouts.ProgramDetails.ViewModels;
using BradeNor.Workouts.ProgramDetails.Views;
using BradeNor.Workouts.WorkoutDetails.Views.V2;
using Serilog;

namespace LORVINOR.Forms
{
    /// <summary>
    /// The routes of the pages that programs and scanned codes lead to.
    /// </summary>
    public static class PageRoute
    {
        public const string ClassEvents = "ClassEvents";
        public const string StartPage = "StartPage";
        public const string HomeStackPage = "HomeStackPage";
        public const string LiveMarketingProgramPage = "LiveMarketingProgramPage";
        public const string MindBodyOnDemandPage = "MindBodyOnDemandPage";
    }

    /// <summary>
    /// The query of the classes page: the session, workout, program and exercises a scanned code names.
    /// </summary>
    public record ClassesPageQueryStringParameters(string warmUpWorkout, string[] exercisePrescriptions, string programId, string workoutId, string sessionId)
    {
        public override string ToString() =>
            $"session={sessionId}&workout={workoutId}&program={programId}&warmUp={warmUpWorkout}&exercises={string.Join(",", exercisePrescriptions ?? [])}";
    }

    /// <summary>
    /// Opens the program and workout pages on the shell: a page by its route, a program, a workout of
    /// a program.
    /// </summary>
    public class ProgramNavigationService
    {
        static INavigation Navigation => Shell.Current.Navigation;

        /// <summary>
        /// Goes to the page of the route with the query; a route the app has no page for is logged and
        /// answers false.
        /// </summary>
        public async Task<bool> NavigateToAsync(string route, object query, IDictionary<string, object> options = null)
        {
            try
            {
                await Shell.Current.GoToAsync($"{route}?{query}", options is null ? new Dictionary<string, object>() : new Dictionary<string, object>(options));
                return true;
            }
            catch (Exception exception) when (exception is ArgumentException or InvalidOperationException)
            {
                Log.Warning(exception, "No page for the route {Route}", route);
                return false;
            }
        }

        public Task NavigateToAsync(PfxProgram program) =>
            Navigation.PushAsync(new ProgramDetailsPage(program.PFXClassTypeExternalId.ToString("N"), program.ProgramName));

        public Task NavigateToAsync(Page page, bool inNewNavigationStack) =>
            inNewNavigationStack ? Navigation.PushModalAsync(new NavigationPage(page)) : Navigation.PushAsync(page);

        public Task NavigateToWithLoginCheckAsync(string route, string pageTab) =>
            DependencyContainer.Resolve<IUserManager>().CurrentUserDetails is null ? Shell.Current.GoToAsync("//" + pageTab) : NavigateToAsync(route, null);

        /// <summary>
        /// The workout of the program, knowing where it stands in the program.
        /// </summary>
        public async Task NavigateToWorkoutDetailsPageAsync(string workoutId, bool isPreviewing, MembershipManager membershipManager, string programName,
            string queryProgramTypeName, string queryProgramZTypeName, string programId, string programIdToResume, string queryCategoryId,
            List<ProgramTrainingViewModel> workouts, IMembershipUpgradeHandler membershipUpgradeHandler)
        {
            var index = workouts.FindIndex(w => w.Id == workoutId);
            var workout = (workouts.ElementAtOrDefault(index) as ProgramWorkoutViewModel)?.Workout;
            // The program lists its workouts in short: the details page takes the workout in full.
            if (workout is { Workout: null })
                workout.Workout = (await DependencyContainer.Resolve<BradeNor.Workouts.WorkoutDetails.IPfxWorkoutServicesClient>()
                    .GetWorkoutAsync(workoutId, BradeNor.Workouts.WorkoutDetails.CachedPolicy.ReturnAndRefresh, false)).Value;
            await Navigation.PushAsync(new WorkoutDetailsPage(workoutId, programName, new ProgramWorkoutParameter(programId, programName, $"{index + 1}")
            {
                Workout = workout, IndexInProgram = index, TotalWorkoutsInProgram = workouts.Count
            }, flow: BradeNor.Workouts.WorkoutDetails.ViewModels.WorkoutCompleteFlow.Program));
        }
    }

    public static class ProgramNavigationExtensions
    {
        static readonly ProgramNavigationService Service = new();

        public static ProgramNavigationService GetNavigationService(this ViewModelBase viewModel) => Service;
    }

    public partial class ContentPageBase
    {
        /// <summary>
        /// A navigation option: the page opens on a modal stack of its own.
        /// </summary>
        public const string USE_MODAL_STACK = nameof(USE_MODAL_STACK);
    }
}
