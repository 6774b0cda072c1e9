/*
 * Builds the details page's view model from the dependency container and opens a details page from
 * a scanned code. The scanned-code constructor passes on only the routine id, with the program
 * type's name as the tracking category.
 */
using LORVINOR.Core;
using LORVINOR.Forms.Upgrade;
using BradeNor.Workouts.ProgramDetails.ViewModels;
using BradeNor.Workouts.WorkoutDetails.ViewModels.V2;

namespace BradeNor.Workouts.WorkoutDetails.Views.V2;

public partial class WorkoutDetailsPage
{
    /// <summary>
    /// A workout a scanned code opens: previewed, outside a program.
    /// </summary>
    public WorkoutDetailsPage(string routineId, bool isPreviewing, bool isEnabled, string programId, PF.Models.ProgramType programType, bool isUsersFirstWorkout)
        : this(routineId, workoutCategoryForTracking: programType.ToString())
    {
    }

    /// <summary>
    /// Null when the binding context is not a WorkoutDetailsViewModel.
    /// </summary>
    string TitleText => (BindingContext as WorkoutDetailsViewModel)?.Title;

    /// <summary>
    /// Every call resolves each service anew and builds a fresh view model; the routine id reaches
    /// it wrapped in a RoutineSource, alongside the program workout passed in.
    /// </summary>
    static WorkoutDetailsViewModel CreateViewModel(string routineId, ProgramWorkoutParameter programWorkout) => new(
        DependencyContainer.Resolve<IPfxWorkoutServicesClient>(),
        DependencyContainer.Resolve<IPfxTrainingSessionsServicesClient>(),
        DependencyContainer.Resolve<IPageDialogService>(),
        DependencyContainer.Resolve<IMembershipUpgradeHandler>(),
        DependencyContainer.Resolve<ISessionsInProgressRepository>(),
        DependencyContainer.Resolve<ISessionsSyncWindow>(),
        DependencyContainer.Resolve<IProgramWorkoutCompleteJobScheduler>(),
        DependencyContainer.Resolve<TrackWorkoutSavedUseCase>(),
        DependencyContainer.Resolve<IPageHandlerService>(),
        programWorkout,
        new RoutineSource(routineId),
        DependencyContainer.Resolve<IUserManager>());
}
