/*
 * Pushes the workouts pages onto the current shell's navigation stack. The filter page loads the
 * whole library, refreshes the trainers, and is handed a callback. When filters are applied, that
 * callback saves them, takes the filter page off the stack and opens the filtered list in its
 * place. The other methods push a single page built from their arguments.
 */
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Models;
using BradeNor.Workouts.Filter.Views;
using BradeNor.Workouts.InformationalLibrary;
using BradeNor.Workouts.ProgramDetails.Views;
using BradeNor.Workouts.WorkoutDetails.Views.V2;
using BradeNor.Workouts.WorkoutsList;
using BradeNor.Workouts.WorkoutsList.Views;

namespace BradeNor.Workouts
{
    /// <summary>
    /// The workouts pages as the landing, the lists and the filter open them, on the shell's stack.
    /// </summary>
    public static class WorkoutsNavigation
    {
        /// <summary>
        /// Read at every call, so pages always go onto whichever shell is current at that moment.
        /// </summary>
        static INavigation Navigation => Shell.Current.Navigation;

        /// <summary>
        /// The filter over the whole library, with the picks already made; applying it shows the
        /// workouts it lets through.
        /// </summary>
        public static async Task OpenFilterAsync(Dictionary<GroupType, List<string>> selected)
        {
            var service = DependencyContainer.Resolve<IWorkoutsService>();
            var workouts = await service.GetAllWorkouts(false);
            // Trainers are checked against the collections before TrainerManager.Trainers is read
            // for the filter, so the filter offers the refreshed list.
            TrainerManager.CheckCollectionTrainers(workouts.Collections, analytics: false, workouts: workouts.AllRoutines.ToList());
            // Declared before it is built so the apply callback can capture it and remove that
            // very page later.
            WorkoutsFilterPage page = null;
            page = new WorkoutsFilterPage(new HugeWorkoutFilterViewModel(service, workouts.AllRoutines.ToList(), selected,
                TrainerManager.Trainers, async (filters, _) =>
                {
                    // The filters are saved first, then the filter page is removed so that going
                    // back from the list skips it, then the list opens over every collection, with
                    // no name.
                    UserInterestManager.SetHomeL3Filters(filters);
                    Navigation.RemovePage(page);
                    await OpenListAsync(null, null, filters);
                }));
            await Navigation.PushAsync(page);
        }

        public static Task OpenListAsync(string collectionId, string name, Dictionary<GroupType, List<string>> filters) =>
            Navigation.PushAsync(new WorkoutsPage(collectionId, name, filters));

        public static Task OpenWorkoutAsync(PredefinedRoutine routine) =>
            Navigation.PushAsync(new WorkoutDetailsPage(routine.Id));

        public static Task OpenInformationalLibraryAsync() => Navigation.PushAsync(new InformationalLibraryPage());

        public static Task OpenProgramAsync(string classTypeId, string name) => Navigation.PushAsync(new ProgramDetailsPage(classTypeId, name));
    }
}
