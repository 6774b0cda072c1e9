/*
 * Reads workouts, programs, tutorials and the informational library, and posts workout completions
 * and the fitness goal, each as a single call on the shared API client. Most methods hand the raw
 * response back for the caller to check. ValidateInventory wraps the response in a services
 * response, and GetExerciseVideoByIdAsync keeps only its payload. Ids are escaped before they go
 * into the path, so a slash in an id cannot add a path segment.
 */
using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        public Task<PFXResponse<HugeWorkouts>> GetWorkouts() => _api.GetAsync<HugeWorkouts>("workouts");

        /// <summary>
        /// The call is awaited so that its response can be wrapped in the services response.
        /// </summary>
        public async Task<PFXServicesResponse<WorkoutInventory>> ValidateInventory(string pfxId) =>
            new(await _api.GetAsync<WorkoutInventory>($"workouts/{Uri.EscapeDataString(pfxId)}/inventory"));

        public Task<PFXResponse<HugeWorkoutCollection>> GetWorkoutsForYou() => _api.GetAsync<HugeWorkoutCollection>("workouts/for-you");

        public Task<PFXResponse<List<WorkoutFilterGroupData>>> GetWorkoutFilters() => _api.GetAsync<List<WorkoutFilterGroupData>>("workouts/filters");

        public Task<PFXResponse<LORVINOR.Models.DTO.PFX.MobileService.PfxFullWorkout>> GetFullWorkout(string workoutId) =>
            _api.GetAsync<LORVINOR.Models.DTO.PFX.MobileService.PfxFullWorkout>($"workouts/{Uri.EscapeDataString(workoutId)}");

        public Task<PFXResponse<PF.Models.DTO.PFX.PfxProgram>> GetProgram(string classTypeId) =>
            _api.GetAsync<PF.Models.DTO.PFX.PfxProgram>($"programs/{Uri.EscapeDataString(classTypeId)}");

        public Task<PFXResponse<List<PF.Models.DTO.PFX.PfxProgram>>> GetPrograms() => _api.GetAsync<List<PF.Models.DTO.PFX.PfxProgram>>("programs");

        public Task<PFXResponse<List<ExerciseVideo>>> GetTutorials() => _api.GetAsync<List<ExerciseVideo>>("workouts/tutorials");

        public async Task<ExerciseVideoResponse> GetExerciseVideoByIdAsync(string id) =>
            new() { Data = (await _api.GetAsync<ExerciseVideo>($"workouts/tutorials/{Uri.EscapeDataString(id)}")).Response };

        public Task<PFXResponse<List<InformationalLibraryGroup>>> GetInformationalLibrary() => _api.GetAsync<List<InformationalLibraryGroup>>("workouts/library");

        public Task<PFXResponse<PredefinedRoutine>> GetInformationalLibraryItem(string id) =>
            _api.GetAsync<PredefinedRoutine>($"workouts/library/{Uri.EscapeDataString(id)}");

        public Task<PFXResponse<PF.Models.DTO.PFX.MobileService.TrackedActivity>> CompleteWorkout(string workoutId, int minutes, int calories,
            IEnumerable<(string Question, bool? ThumbUp)> survey, string email) =>
            _api.PostAsync<PF.Models.DTO.PFX.MobileService.TrackedActivity>($"workouts/{Uri.EscapeDataString(workoutId)}/complete",
                new { minutes, calories, survey = survey.Select(a => new { question = a.Question, thumbUp = a.ThumbUp }), email });

        public Task<PFXResponse<object>> SaveFitnessGoal(string goal) => _api.PutAsync<object>("workouts/fitness-profile", new { goal });
    }
}
