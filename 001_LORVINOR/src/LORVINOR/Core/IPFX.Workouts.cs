using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The workout library, collection by collection.
        /// </summary>
        Task<PFXResponse<HugeWorkouts>> GetWorkouts();

        /// <summary>
        /// Whether the workout a link names may be done now, and the workout.
        /// </summary>
        Task<PFXServicesResponse<WorkoutInventory>> ValidateInventory(string pfxId);

        /// <summary>
        /// The workouts the backend picks for the member from their fitness profile; empty until the
        /// member has told it their goal and level.
        /// </summary>
        Task<PFXResponse<HugeWorkoutCollection>> GetWorkoutsForYou();

        /// <summary>
        /// The groups of the workouts filter and their chips.
        /// </summary>
        Task<PFXResponse<List<WorkoutFilterGroupData>>> GetWorkoutFilters();

        /// <summary>
        /// The workout in full: its content and its sections of exercises.
        /// </summary>
        Task<PFXResponse<LORVINOR.Models.DTO.PFX.MobileService.PfxFullWorkout>> GetFullWorkout(string workoutId);

        /// <summary>
        /// The program with that class type id, with the member's progress in it.
        /// </summary>
        Task<PFXResponse<PF.Models.DTO.PFX.PfxProgram>> GetProgram(string classTypeId);

        /// <summary>
        /// The programs the library offers, by class type id and name.
        /// </summary>
        Task<PFXResponse<List<PF.Models.DTO.PFX.PfxProgram>>> GetPrograms();

        /// <summary>
        /// The informational library, group by group.
        /// </summary>
        Task<PFXResponse<List<InformationalLibraryGroup>>> GetInformationalLibrary();

        /// <summary>
        /// An item of the informational library with its video.
        /// </summary>
        Task<PFXResponse<PredefinedRoutine>> GetInformationalLibraryItem(string id);

        /// <summary>
        /// The exercises' tutorials, with what each is tagged with.
        /// </summary>
        Task<PFXResponse<List<ExerciseVideo>>> GetTutorials();

        /// <summary>
        /// A tutorial with its tags; no data when there is none.
        /// </summary>
        Task<ExerciseVideoResponse> GetExerciseVideoByIdAsync(string id);

        /// <summary>
        /// The exercise's video, as its tutorial; no data when there is none.
        /// </summary>
        Task<ExerciseVideoResponse> GetExerciseVideo(string id) => GetExerciseVideoByIdAsync(id);

        /// <summary>
        /// Records the completed workout in the member's activity, with the survey's answers and the
        /// email the member left for it.
        /// </summary>
        Task<PFXResponse<PF.Models.DTO.PFX.MobileService.TrackedActivity>> CompleteWorkout(string workoutId, int minutes, int calories,
            IEnumerable<(string Question, bool? ThumbUp)> survey, string email);

        /// <summary>
        /// Keeps the goal the member picked in the profile builder; the workouts picked for them
        /// follow it.
        /// </summary>
        Task<PFXResponse<object>> SaveFitnessGoal(string goal);
    }
}
